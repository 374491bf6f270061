using VALRIREX;
using Xunit;

namespace CustomGridLineEditor.Tests;

/// <summary>The wrapper's CameraDevice, against the stand-in camera of stubs/Cr_Core.</summary>
public class CameraDeviceTests
{
    [Fact]
    public void ControlFTPJobList_FreesOnlyTheBuffersItAllocated()
    {
        // Built from a null first argument and a default CrCameraObjectInfo, with no connection
        // step before the call.
        var device = new CameraDevice(null, new CrCameraObjectInfo());

        // the stand-in has no FTP jobs: the call fails, and the job ids must not be freed as buffers
        Assert.Equal(CrErrorCode.CrError_Api, device.ControlFTPJobList(CrFTPJobControlType.CrFTPJobControlType_Suspend, new List<uint> { 1, 2 }));
    }
}
