/*
 * Two enumerations, each with None first, so a default zero value means none is set.
 */
using System.Windows.Forms;

namespace MELTAVO
{
    public enum WorkState
    {
        None,
        Information,
        Question,
        Warning,
        Error
    }

    public enum WorkPlace
    {
        None,
        Monitor,
        Store,
    }
}
