/*
 * Holds the ordered list of train configuration view models loaded from DatabaseTrainConfig. It
 * keeps the stored models in step as configurations and members are added, removed, moved and
 * pasted. Each change calls InsertModel, DeleteModel or MoveModel before it touches the bound
 * collections, so the stored data and the lists shown in the interface change together. Members
 * are handed their owning configuration, and a negative position appends.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace RaldeLia
{
   public class ViewModelTrainConfigRoot
   {
      public ViewModelTrainConfigRoot()
      {
         var configs = DatabaseTrainConfig.GetTrainConfigs();
         // A null result leaves an empty list, never a null one, so callers can always enumerate
         // TrainConfigs.
         if (configs != null)
         {
            m_trainConfigs = new ObservableCollection<ViewModelTrainConfig>(
               configs.Select(trainConfig => new ViewModelTrainConfig(trainConfig))
                      .ToList());
         }
         else
         {
            m_trainConfigs = new ObservableCollection<ViewModelTrainConfig>();
         }
      }

      public Collection<ViewModelTrainConfig> TrainConfigs
      {
         get { return m_trainConfigs; }
      }

      private ViewModelTrainConfig FindTrainConfig(TrainConfig model)
      {
         foreach (var group in m_trainConfigs)
         {
            if (group.Id == model.Id)
               return group;
         }

         return null;
      }

      private TrainConfig FindTrainConfig(ViewModelTrainConfig viewModel, List<TrainConfig> trainConfigs)
      {
         foreach (var model in trainConfigs)
         {
            if (model.Id == viewModel.Id)
               return model;
         }

         return null;
      }

      /// <summary>
      /// Linear search by Id; returns null when no configuration has it.
      /// </summary>
      public ViewModelTrainConfig FindTrainConfig(UInt64 id)
      {
         foreach (var group in m_trainConfigs)
         {
            if (group.Id == id)
               return group;
         }

         return null;
      }

      /// <summary>
      /// The configuration is stored first with no parent, then each member under it, so the
      /// members have a stored parent to attach to. Only after that is it selected and added to the
      /// list.
      /// </summary>
      public void AddTrainConfig(ViewModelTrainConfig group)
      {
         group.InsertModel(null, -1);
         foreach (ViewModelBase member in group.Children)
         {
            member.InsertModel(group, -1);
         }
         group.IsSelected = true;
         m_trainConfigs.Add(group);
      }

      public void DeleteTrainConfig(ViewModelTrainConfig group)
      {
         group.DeleteModel(null);
         m_trainConfigs.Remove(group);
      }

      /// <summary>
      /// Each member leaves both the model and the bound list; the survivors are renumbered once at
      /// the end by RefreshMembersOrder.
      /// </summary>
      public void DeleteTrainConfigMember(ViewModelTrainConfig group, List<ViewModelTrainConfigMember> members)
      {
         foreach (var member in members)
         {
            member.DeleteModel(group);
            group.Children.Remove(member);
         }
         group.RefreshMembersOrder();
      }

      public void AddTrainConfigMember(ViewModelTrainConfig group, List<ViewModelTrainConfigMember> members)
      {
         foreach (var member in members)
         {
            member.InsertModel(group, -1);
            group.Children.Add(member);
         }
      }

      /// <summary>
      /// Each member gets the running position, so order is kept. Example: insertAt 2 with members
      /// A and B puts A at 2 and B at 3. A negative insertAt appends all of them.
      /// </summary>
      public void InsertTrainConfigMember(ViewModelTrainConfig group, int insertAt, List<ViewModelTrainConfigMember> members)
      {
         foreach (var member in members)
         {
            member.InsertModel(group, insertAt);

            if (insertAt >= 0)
            {
               group.Children.Insert(insertAt, member);
               ++insertAt;
            }
            else
            {
               group.Children.Add(member);
            }
         }
      }

      public void ClearTrainConfigs()
      {
         m_trainConfigs.Clear();
      }

      public void AddNewTrainConfigMember(ViewModelTrainConfig group)
      {
         // A fresh member model built on the group's m_item is stored at the end, then shown at
         // the end of the list.
         var model = new TrainConfigMember(group.m_item);
         ViewModelTrainConfigMember member = new ViewModelTrainConfigMember(model, group);
         member.InsertModel(group, -1);
         group.Children.Add(member);
      }

      public void MoveTrainConfig(ViewModelTrainConfig group, Boolean up)
      {
         if (!m_trainConfigs.Contains(group))
            return;

         int index = m_trainConfigs.IndexOf(group);
         if (up)
            --index;
         else
            ++index;

         // Example: the first configuration moving up gives index -1, so nothing changes. Only an
         // in-range move reaches the model and then the list.
         if (index < 0 || index >= m_trainConfigs.Count)
            return;

         group.MoveModel(up);
         m_trainConfigs.Remove(group);
         m_trainConfigs.Insert(index, group);
      }

      internal void Paste(UInt64 srcConfigId)
      {
         var srcConfig = FindTrainConfig(srcConfigId);
         if (srcConfig == null)
            return;

         var newConfig = ViewModelTrainConfig.NewConfig();
         // The copy is stored and selected before its acceleration, deceleration and members are
         // copied from the source.
         this.AddTrainConfig(newConfig);
         newConfig.Acceleration = srcConfig.Acceleration;
         newConfig.Deceleration = srcConfig.Deceleration;

         //   paste in a copy of the members

         newConfig.CloneChildren(srcConfig);
      }

      /// <summary>
      /// Numeric properties accept only the keys KeyDownCheck.IsForNumeric allows; every other
      /// property accepts any key.
      /// </summary>
      internal Boolean AcceptKey(string propName, Key key)
      {
         if (ViewModelTrainConfig.IsNumericProperty(propName))
            return KeyDownCheck.IsForNumeric(key);

         return true;
      }

      private readonly ObservableCollection<ViewModelTrainConfig> m_trainConfigs;
   }
}
