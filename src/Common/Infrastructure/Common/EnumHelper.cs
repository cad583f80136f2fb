namespace Common.Infrastructure.Common
{
    using System;
    using System.Collections.Generic;

    public static class EnumHelper<T> where T : struct, Enum
    {
        /// <summary>
        /// Every value of the enum, in the order of their values.
        /// </summary>
        public static IEnumerable<T> GetValues()
        {
            return Enum.GetValues<T>();
        }
    }
}
