namespace Ixsato.Licence.Database.Enums
{
    /// <summary>
    /// Each method returns a new array on every call, so callers may modify the result without
    /// affecting other callers. Order matters only for display; membership is what grants access.
    /// </summary>
    public static class PackageRightTypeHelper
    {
        /// <summary>The right types to manage an order.</summary>
        /// <remarks>If a right is added to the <see cref="Database.Enums.PackageRightType"/> enum, it might have to be added here..</remarks>
        public static Database.Enums.PackageRightType[] OrderRights() => new[]
        {
            PackageRightType.Administration,
            PackageRightType.ManageOrders
        };

        /// <summary>The right types to update MAIN data</summary>
        /// <remarks>If a right is added to the <see cref="Database.Enums.PackageRightType"/> enum, it might have to be added here..</remarks>
        public static Database.Enums.PackageRightType[] UpdateRights() => new[]
        {
            PackageRightType.Administration,
            PackageRightType.Edit,
            PackageRightType.CreateOrders,
            PackageRightType.ManageApplications,
            PackageRightType.ManageOrders
        };

        /// <summary>The right types to read informations</summary>
        /// <remarks>If a right is added to the <see cref="Database.Enums.PackageRightType"/> enum, it might have to be added here..</remarks>
        public static Database.Enums.PackageRightType[] ReadWriteRights() => new[]
        {
            PackageRightType.Administration,
            PackageRightType.Read,
            PackageRightType.Edit,
            PackageRightType.CreateOrders,
            PackageRightType.ManageApplications,
            PackageRightType.ManageOrders
        };
    }
}
