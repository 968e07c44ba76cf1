/*
 * Keeps one shared clsEvents instance in a static field.
 */
using WELTEVIA.APP.Classes;


namespace WELTEVIA.APP.Classes
{
    public class clsEventObjects
    {
        public static clsEvents objEvent = new clsEvents();
        public clsEventObjects()
        {
        }
    }
}
