/*
 * Wraps a TrainConfig for editing. Setters write through to the model, and every change
 * notification also calls UpdateSelf so each edit is saved. Children are built from Members in the
 * same order, and MoveMember relies on that index alignment to swap both lists at once. Pasted and
 * cloned members go through the same steps: InsertSelf with this config's Id, then InsertMember,
 * then a new child appended at the end.
 */
using System;
using System.Collections.Generic;

namespace RaldeLia
{
    public class ViewModelTrainConfig : ViewModelBase
    {
        /// <summary>
        /// Public so CloneChildren can read another config's members; the reference is fixed after
        /// construction.
        /// </summary>
        public readonly TrainConfig m_item;

        public ViewModelTrainConfig(TrainConfig item) : base(null, true)
        {
            m_item = item;
        }

        public override void InsertModel(ViewModelBase parent, int insertAt)
        {
            m_item.InsertSelf(insertAt);
        }

        public override void DeleteModel(ViewModelBase parent)
        {
            m_item.DeleteSelf();
        }

        /// <summary>
        /// Appends one child per model member, in model order, each holding this config as parent;
        /// it does not clear Children first, so rebuild through ForceLoadChildren.
        /// </summary>
        protected override void LoadChildren()
        {
            foreach (var member in m_item.Members)
            {
                Children.Add(new ViewModelTrainConfigMember(member, this));
            }
        }

        public string Name {
            get { return m_item.Name; }
            set
            {
                m_item.Name = value;
                // Normalization runs after the raw value is stored and before the notification, so
                // UpdateSelf saves the normalized config.
                m_item.NormalizeTrainConfig();
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Display label, e.g. a config named Coal shows as "Coal - Inactive" when Active is false.
        /// </summary>
        public string NameActive
        {
            get
            {
                if (Active)
                    return Name;
                else
                    return Name + " - Inactive";
            }
        }

        public UInt64 Id {
            get { return m_item.Id; }
        }

        public bool Active
        {
            get { return m_item.Active; }
            set
            {
                m_item.Active = value;
                OnPropertyChanged("Active");
            }
        }

        public int ConsistsCount
        {
            get { return m_item.ConsistsCount; }
            // The value is ignored because ConsistsCount comes from the model; assigning anything
            // (a member's Quantity setter assigns 0) only raises the notification so views re-read
            // the getter, and triggers UpdateSelf.
            set
            {
                OnPropertyChanged("ConsistsCount");
            }
        }

        public float Acceleration
        {
            get { return m_item.Acceleration; }
            set
            {
                m_item.Acceleration = value;
                OnPropertyChanged("Acceleration");
            }
        }

        public float Deceleration
        {
            get { return m_item.Deceleration;}
            set
            {
                m_item.Deceleration = value;
                OnPropertyChanged("Deceleration");
            }
        }

        public static bool IsNumericProperty(string propName)
        {
            if (propName == "Acceleration" || propName == "Deceleration")
                return true;
            else
                return false;
        }

        /// <summary>
        /// Every notification also saves the model, including those from setters that store
        /// nothing.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            m_item.UpdateSelf();
        }

        public void MoveModel(bool up)
        {
			m_item.MoveSelf(up);
        }

        public void InsertTrainConfigMember(TrainConfigMember member, int insertAt)
        {
			// Add to model
			m_item.InsertMember(member, insertAt);
        }

        public void RemoveTrainConfigMember(TrainConfigMember member)
        {
			m_item.RemoveMember(member);
        }

        /// <summary>
        /// Clearing first keeps LoadChildren from duplicating the existing children.
        /// </summary>
        public void ForceLoadChildren()
        {
            Children.Clear();
            LoadChildren();
        }

        public void MoveMember(ViewModelTrainConfigMember member, bool up)
        {
            if (!Children.Contains(member))
                return;

            int oldIndex = Children.IndexOf(member);
            int newIndex = oldIndex;

            if (up)
                newIndex--;
            else
                newIndex++;

            // Moves past either end do nothing, e.g. moving the last of 3 children down gives
            // index 3, which equals Count.
            if (newIndex < 0 || newIndex >= Children.Count)
                return;

            Children.RemoveAt(oldIndex);
            Children.Insert(newIndex, member);

            // Reuses oldIndex for Members, which holds only while Members and Children share the
            // order LoadChildren builds.
            TrainConfigMember mem = m_item.Members[oldIndex];
            m_item.Members.RemoveAt(oldIndex);
            m_item.Members.Insert(newIndex, mem);

            // Each child's displayed Order derives from its ordinal, so all of them are re-raised.
            RefreshMembersOrder();
        }

        public static ViewModelTrainConfig NewConfig()
        {
            TrainConfig config = TrainConfig.NewConfig();
            ViewModelTrainConfig vm = new ViewModelTrainConfig(config);

            return vm;
        }

        public void RefreshMembersOrder()
        {
            foreach (ViewModelBase vb in Children)
            {
                ViewModelTrainConfigMember vm = vb as ViewModelTrainConfigMember;
                // The member's Order setter discards the value; assigning only raises the
                // notification and saves the member.
                vm.Order = -1;
            }
        }

        public void PasteMembers()
        {
            List<string[]> data = ClipboardHelper.ParseClipboardData();
            if (data == null)
                return;

            // Rows that CreateFromClipboardData turns into null are skipped.
            foreach(string[] csv in data)
            {
                TrainConfigMember mem = TrainConfigMember.CreateFromClipboardData(m_item, csv);
                if (mem != null)
                {
                    mem.InsertSelf(m_item.Id, -1);
                    m_item.InsertMember(mem, -1);
                    Children.Add(new ViewModelTrainConfigMember(mem, this));
                }
            }
        }

        public bool CanPasteMembers()
        {
            // Parses the clipboard again and tests only the first row, so PasteMembers may still
            // skip later rows.
            List<string[]> data = ClipboardHelper.ParseClipboardData();
            if (data == null)
                return false;

            if (data.Count == 0)
                return false;

            TrainConfigMember tcm = TrainConfigMember.CreateFromClipboardData(m_item, data[0]);
            if (tcm == null)
                return false;

            return true;
        }

        public void CloneChildren(ViewModelTrainConfig srcConfig)
        {
            List<TrainConfigMember> srcMembers = srcConfig.m_item.Members;
            foreach(TrainConfigMember member in srcMembers)
            {
                // Each source member is copied into a new member owned by this config.
                TrainConfigMember mem = new TrainConfigMember(m_item, member);
                mem.InsertSelf(m_item.Id, -1);
                m_item.InsertMember(mem, -1);
                Children.Add(new ViewModelTrainConfigMember(mem, this));
            }
        }

        /// <summary>
        /// Members with no Type count toward every query; e.g. types A, null, B queried with A give
        /// 2.
        /// </summary>
        public int GetNumOfChildrenOfSameType(string type)
        {
            int num = 0;

            foreach(TrainConfigMember mem in m_item.Members)
            {
                if(mem.Type == type)
                    ++num;
                else if(mem.Type == null)
                    ++num;
            }
            return num;
        }
    }

}
