/*
 * Declares an empty internal class with no fields, properties or behavior.
 */
namespace EvleLor.ManagerForms
{
    class CampershipInfo
    {
    }
}
