/*
 * Shared log4net logger, named after GlobalVar, for classes without their own.
 */
using System.Reflection;

using log4net;
namespace VC3PLUS
{
    public static class GlobalVar
    {
        public static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
