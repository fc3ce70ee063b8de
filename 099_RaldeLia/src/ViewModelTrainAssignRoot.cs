/*
 * Owns the observable list of assignment view models, built from DatabaseTrainAssign when the
 * object is created, and serves the grid's paste and config columns. Paste reads a config id from
 * the first clipboard line and sets it on every selected assignment, each of which then saves
 * itself. BuildAvailableConfigs keeps the active configs plus inactive ones that an assignment
 * still references.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace RaldeLia
{
    public class ViewModelTrainAssignRoot
    {
        private readonly ObservableCollection<ViewModelTrainAssign> m_trainAssigns;

        public ViewModelTrainAssignRoot()
        {
            var tas = DatabaseTrainAssign.GetTrainAssigns();
            // When the database returns null the collection is never created and TrainAssigns
            // returns null.
            if (tas != null)
            {
                m_trainAssigns = new ObservableCollection<ViewModelTrainAssign>(tas.Select(trainAssign =>
                                                                                           new ViewModelTrainAssign(
                                                                                               trainAssign)).ToList());
            }
        }

        public Collection<ViewModelTrainAssign> TrainAssigns
        {
            get { return m_trainAssigns; }
        }

        public void Paste(System.Collections.IList selectedItems)
        {
            var lines = ClipboardHelper.ParseClipboardData();
            if (lines == null)
                return;
            if (lines.Count == 0)
                return;

            // Only the first parsed line is read; an id of 0 counts as unusable and leaves every
            // selected row unchanged.
            var configId = TrainAssign.GetConfigIdFromClipboard(lines[0]);
            if (configId == 0)
                return;

            // Items that are not ViewModelTrainAssign are skipped; each one that is saves itself
            // through the TrainConfigId setter.
            foreach (var item in selectedItems)
            {
                var ta = item as ViewModelTrainAssign;
                if (ta != null)
                    ta.TrainConfigId = configId;
            }
        }

        /// <summary>
        /// Linear scan of all assignments, so building the list costs up to configs × assignments
        /// comparisons.
        /// </summary>
        private bool IsInUse(ViewModelTrainConfig config)
        {
            foreach (var ta in m_trainAssigns)
            {
                if (ta.TrainConfigId == config.Id) // In use, add it
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Keeps the order of configRoot.TrainConfigs. Example: A (active), B (inactive, used by
        /// one assignment) and C (inactive, unused) give [A, B].
        /// </summary>
        public List<ViewModelTrainConfig> BuildAvailableConfigs(ViewModelTrainConfigRoot configRoot)
        {
            var configs = new List<ViewModelTrainConfig>();
            foreach (var config in configRoot.TrainConfigs)
            {
                if (config.Active)
                    configs.Add(config);
                else if (IsInUse(config))
                    configs.Add(config);
            }
            return configs;
        }
    }
}
