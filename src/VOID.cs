/*
 * Declares an empty nested class, with no members, inside GENERIC.
 */
namespace JalreZa {
    public static partial class GENERIC {

        public class VOID {

        }
    }
}
