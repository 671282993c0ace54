/*
 * Declares an enum of form kinds; NONE equals zero, so default(FormType) is NONE.
 */
namespace EvleLor {
    public static class ProgramUtils {
        public enum FormType {
            NONE,
            TROOPADDEDIT,
            TROOPCHECKIN,
            PROVISADDEDIT,
            PROVISCHECKIN
        }
    }
}
