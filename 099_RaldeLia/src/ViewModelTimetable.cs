/*
 * Wraps a Timetable as a child node of a route timetable view model; tree insert and delete
 * requests leave the model untouched.
 */
namespace RaldeLia
{
    public class ViewModelTimetable : ViewModelBase
    {
        Timetable m_item;

        public ViewModelTimetable(Timetable item, ViewModelRouteTimetable parent)
            : base(parent, false)
        {
            m_item = item;
        }

        public override void InsertModel(ViewModelBase parent, int insertAt) { }
        public override void DeleteModel(ViewModelBase parent) { }
    }
}
