using System;
using System.IO;
namespace VALRIREX
{
    //-------------------------------------------------------------
    // Definition of Configuration class.
    //-------------------------------------------------------------
    public class CrConfiguration
    {
        public CrConfiguration()
        {
            // Default value
#if DOTNET2017
            const string fileName = @"Cr_DotNET_Wrapper_2017.dll";
#else
            const string fileName = @"Cr_DotNET_Wrapper.dll";
#endif
            string workingDirFullPath = Directory.GetCurrentDirectory() + System.IO.Path.DirectorySeparatorChar + fileName;
            if (File.Exists(workingDirFullPath))
            {
                strCrWrapperLibraryName = workingDirFullPath;
            }
            else
            {
                string programDirFullPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
                if (File.Exists(programDirFullPath))
                {
                    strCrWrapperLibraryName = programDirFullPath;
                }
                else
                {
                    strCrWrapperLibraryName = null;
                }
            }
        }
        public string strCrWrapperLibraryName { get; set; }
    }

    //-------------------------------------------------------------
    // Definition of ConnectionData class.
    //-------------------------------------------------------------
    public class CrConnectionData
    {
        public CrConnectionData()
        {
        }
        public string deviceName { get; set; }
        public UInt64 mediaSize { get; set; }
    }



	public class SDK
	{
		public static TYPE CrCast<T, TYPE>(T e)
		{
			if (typeof(TYPE) == typeof(UInt32))
			{
				return (TYPE)((object)(UInt32)(int)((object)e));
			}
			else if (typeof(TYPE) == typeof(UInt16))
			{
				return (TYPE)((object)(UInt16)(int)((object)e));
			}
			else if (typeof(TYPE) == typeof(byte))
			{
				return (TYPE)((object)(byte)(int)((object)e));
			}
			return (TYPE)((object)(int)((object)e));
		}
    }

}
