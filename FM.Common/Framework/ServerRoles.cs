/*
 * Supplies fixed sets of server roles: only Master, only Slave, or both.
 */
using System.Collections.Generic;

namespace FM.Common.Framework
{
    public static class ServerRoles
    {
        /// <summary>
        /// Each getter builds a new array on every call, so no set is shared between callers.
        /// </summary>
        public static IEnumerable<ServerRole> Master { get { return new ServerRole[1] {ServerRole.Master}; } }
        public static IEnumerable<ServerRole> Slave { get { return new ServerRole[1] {ServerRole.Slave }; } }
        public static IEnumerable<ServerRole> MasterAndSlave { get { return new ServerRole[2] { ServerRole.Master, ServerRole.Slave}; } }

    }
}
