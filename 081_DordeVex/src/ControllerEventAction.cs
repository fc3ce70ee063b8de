/*
 * Defines four controller event actions, numbered explicitly from 0 to 3.
 */
namespace DordeVex
{
    public enum ControllerEventAction
    {
        Intern = 0,
        Add = 1,
        Remove = 2,
        Clear = 3
    }
    
}
