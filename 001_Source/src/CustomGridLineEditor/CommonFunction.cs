/*
 * Helpers for reading and writing values under a per-user registry key, for looking up string
 * resources, and for rounding doubles through the Round extension method. The registry key path is
 * a fixed prefix plus the "Common_General_AppTitle" resource. None of the four registry helpers
 * lets an exception escape: reads return null and writes return false.
 */
using Microsoft.Win32;
using System;
using System.Runtime.CompilerServices;
using System.Windows;

namespace CustomGridLineEditor
{
    public static class CommonFunction
    {
        /// <summary>
        /// Combined with the "Common_General_AppTitle" resource to form the key path. If that
        /// resource is missing, the ?. yields null and the path is this prefix alone.
        /// </summary>
        private static readonly string REG_PATH_ROOT_PREFIX = "HKEY_CURRENT_USER\\Software\\Sony Corporation\\";

        /// <summary>
        /// Returns the stored value as an object without converting it to int. It returns null when
        /// the key or value is absent, because null is passed as the default, and also when the
        /// read throws.
        /// </summary>
        public static object GetRegistryValueInt(string valueName)
        {
            try
            {
                return Registry.GetValue(REG_PATH_ROOT_PREFIX + Application.Current.Resources["Common_General_AppTitle"]?.ToString(), valueName, null);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Converts any non-null stored value with ToString, so a DWORD comes back as its decimal
        /// text.
        /// </summary>
        public static string GetRegistryValueString(string valueName)
        {
            string strRet = null;
            try
            {
                object objRet = Registry.GetValue(REG_PATH_ROOT_PREFIX + Application.Current.Resources["Common_General_AppTitle"]?.ToString(), valueName, null);
                if (objRet != null)
                {
                    strRet = objRet.ToString();
                }
            }
            catch (Exception)
            {
                strRet = null;
            }

            return strRet;
        }

        /// <summary>
        /// Registry.SetValue creates the key when it does not exist, and an int is stored as a
        /// DWORD. Returns true only when the write finished without an exception.
        /// </summary>
        public static bool SetRegistryValueInt(string valueName, int value)
        {
            bool bRet = false;
            try
            {
                Registry.SetValue(REG_PATH_ROOT_PREFIX + Application.Current.Resources["Common_General_AppTitle"]?.ToString(), valueName, value);
                bRet = true;
            }
            catch (System.Exception)
            {
            }

            return bRet;
        }

        /// <summary>
        /// Works like the int setter, but the value is stored as a registry string.
        /// </summary>
        public static bool SetRegistryValueString(string valueName, string value)
        {
            bool bRet = false;
            try
            {
                Registry.SetValue(REG_PATH_ROOT_PREFIX + Application.Current.Resources["Common_General_AppTitle"]?.ToString(), valueName, value);
                bRet = true;
            }
            catch (System.Exception)
            {
            }

            return bRet;
        }

        /// <summary>
        /// Returns an empty string both when the key is not found and when the resource is not a
        /// string.
        /// </summary>
        public static string GetLocalizeResource(string str)
        {
            return Application.Current.TryFindResource(str) as string ?? string.Empty;
        }

        public static void DebugString(DateTime now, string output = "")
        {
        }

        /// <summary>
        /// The attribute compiles this method without JIT optimizations.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoOptimization)]
        public static double Round(this double value, int figure)
        {
            // A nudge of 0.01 in the value's direction is added before Math.Round, whose default
            // rounds halves to even, and 10^-(figure+1) is added after. Example: Round(2.345, 2)
            // gives about 234.5 + 0.01 = 234.51, which rounds to 235, then 2.35 + 0.001 = 2.351.
            // Likewise -2.345 gives -2.351.
            int sign = value < 0 ? -1 : 1;
            double std = Math.Pow(10.0, figure);
            double data = ((value * std) + (0.01 * sign));
            double round = Math.Round(data) / std + Math.Pow(0.1, (figure + 1)) * sign;

            return round;
        }

    }
}
