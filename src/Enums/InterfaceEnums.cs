/*
 * Defines interface status codes. Operational and admin states start at 1, while the subtype and
 * Netscreen states start at 0; explicit numbers fix what each raw integer cast yields.
 */
namespace ValteMex.NPM.Common.Enums
{
    public enum IfOperStatus
    {
        Up = 1,
        Down = 2,
        Testing = 3,
        Unknown = 4,
        Dormant = 5,
        NotPresent = 6,
        LowerLayerDown = 7,
    };

    public enum IfAdminStatus
    {
        Up = 1,
        Down = 2,
        Testing = 3,
    };

    public enum InterfaceSubType
    {
        Default = 0,
        Netscreen = 1,
    }

    public enum NsIfStatus
    {
        Down = 0,
        Up = 1,
        Ready = 2,
        Inactive = 3,
    };
}
