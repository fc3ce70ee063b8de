/*
 * Forwards timetable creation, name checks, edits and deletion to Timetable and to the timetable
 * held by CurrentRouteTimetable. Arrival1 always returns null.
 */
namespace RaldeLia {
    class ViewModelTimeableEditor {
        public ViewModelTimeableEditor() {

        }

        public string Arrival1 {
            get {
                return null;
            }
        }

        public bool CrateNewtimetable(string name, Timetable.WeekDays days, int direction) {
            // Returns whatever Timetable.Insert reports for the new timetable.
            return Timetable.Insert(new Timetable(name, days, direction, true));
        }

        public bool CheckForDuplicateName(string name) {
            return CurrentRouteTimetable.Instance.Item.CheckName(name);
        }

        public void EditTimetable(Timetable.WeekDays days, int direction, string ID) {
            // Edits and deletion act on whichever timetable CurrentRouteTimetable holds when they
            // are called.
            CurrentRouteTimetable.Instance.Item.Update(days, direction, ID);
        }

        public void DeleteTimetable() {
            CurrentRouteTimetable.Instance.Item.Delete();
        }
    }
}
