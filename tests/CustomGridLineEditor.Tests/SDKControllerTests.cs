/*
 * Drives the shared SDKController the way the windows do: connect, read the custom grid line
 * names, upload a file, set a property and have the camera confirm it, then disconnect. Most
 * results arrive asynchronously through m_eventCommon, so each step goes through Raised. Raised
 * subscribes a handler, starts the call, awaits the first event of the wanted type within ten
 * seconds, and then unsubscribes. The constructor initializes the SDK and writes a file that holds
 * only the PNG signature bytes, and Dispose disconnects, so each test starts without a connection.
 */
using CustomGridLineEditor;
using VALRIREX;
using Xunit;

namespace CustomGridLineEditor.Tests;

/// <summary>
/// Every access goes to one SDKController instance, so tests in this collection must not run at the
/// same time.
/// </summary>
[CollectionDefinition("camera", DisableParallelization = true)]
public class CameraCollection { }

/// <summary>
/// Camera settings and upload to the camera through SDKController, as the windows call it,
/// against the stand-in camera of stubs/Cr_Core. SDKController is one shared instance: one collection.
/// </summary>
[Collection("camera")]
public class SDKControllerTests : IDisposable
{
    /// <summary>
    /// Connection state lives on this single instance and carries from one test to the next unless
    /// Dispose resets it.
    /// </summary>
    private static SDKController Sdk => SDKController.Instance;
    private readonly string _png = Path.Combine(Path.GetTempPath(), $"cgl-{Guid.NewGuid():N}.png");

    public SDKControllerTests()
    {
        // xUnit runs this constructor before every test, so Initialize must succeed each time on
        // the already existing instance.
        Assert.True(Sdk.Initialize(0));
        File.WriteAllBytes(_png, new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A });
    }

    public void Dispose()
    {
        // Without this, the next test would begin connected, and the upload-without-camera check
        // in ErrorPaths depends on starting disconnected.
        Sdk.DisconnectFromCamera();
        File.Delete(_png);
    }

    [Fact]
    public async Task Connect_RaisesOk_AndTheModelChecksFindTheirProperty()
    {
        await Connect();

        Assert.NotNull(Sdk.GetDeviceProperty(CrDevicePropertyCode.Firmware_Version));
        Assert.NotNull(Sdk.GetDeviceProperty(CrDevicePropertyCode.Firmware_Version));
    }

    [Fact]
    public async Task ReadsTheCustomGridLineNamesOfCustom1To4()
    {
        await Connect();

        var names = await ReadNames();

        // Order sorts the keys, so the check does not depend on dictionary order and the keys must
        // be exactly Custom1 to Custom4.
        Assert.Equal(new ulong[] { (ulong)CrGridLineType.CrGridLineType_Custom1, (ulong)CrGridLineType.CrGridLineType_Custom2, (ulong)CrGridLineType.CrGridLineType_Custom3, (ulong)CrGridLineType.CrGridLineType_Custom4 }, names.Keys.Order());
    }

    [Fact]
    public async Task UploadToCustom2_ReceivesSuccess_AndTheSlotTakesTheFileName()
    {
        await Connect();
        await ReadNames();
        Assert.Equal(CrSlotStatus.Available, (CrSlotStatus)Sdk.GetDeviceProperty(CrDevicePropertyCode.FreeSlot1_Status).currentValue);

        // A return of 0 only means the upload was started; its outcome arrives later as an
        // UPLOAD_CGLFILE event.
        Assert.Equal(0u, Sdk.UploadCGLFile((int)CrGridLineType.CrGridLineType_Custom2, _png));
        var result = await UploadResult();

        // ErrorCode carries the upload status and Param1 carries the camera's result type.
        Assert.Equal((uint)SDKController.EnumUploadStatus.ReceiveResult, result.ErrorCode);
        Assert.Equal((int)CRSDK_APP_UPLOAD_RESULT_TYPE.Success, result.Param1);
        // Reconnecting and reading the names again shows that the new name comes from the camera,
        // not from a list the controller had already read.
        Sdk.DisconnectFromCamera();
        await Connect();
        Assert.Equal(Path.GetFileNameWithoutExtension(_png), (await ReadNames())[(ulong)CrGridLineType.CrGridLineType_Custom2]);
    }

    [Fact]
    public async Task SetGridLineDisplay_IsConfirmedByTheCamera()
    {
        await Connect();
        var current = (CrGridLineDisplay)Sdk.GetDeviceProperty(CrDevicePropertyCode.GridLineDisplay).currentValue;
        // Asking for the opposite of the current value makes the setting a real change that the
        // camera has to confirm.
        var wanted = current == CrGridLineDisplay.CrGridLineDisplay_On ? CrGridLineDisplay.CrGridLineDisplay_Off : CrGridLineDisplay.CrGridLineDisplay_On;
        var display = new CrDeviceProperty<byte> { code = CrDevicePropertyCode.GridLineDisplay, valueType = CrDataType.CrDataType_UInt8, currentValue = (byte)wanted };

        Assert.True(Sdk.SetDeviceProperty(display));
        // In the event, Value reports whether all properties were confirmed and Value2 lists the
        // codes that were not.
        var e = await Raised(CGGCommonEventType.UPDATE_PROPERTY, () => Sdk.DoUpdateCheck_DeviceProperty(new() { display }, 2));

        Assert.True((bool)e.Value);
        Assert.Empty((List<CrDevicePropertyCode>)e.Value2);
        Assert.Equal(wanted, (CrGridLineDisplay)Sdk.GetDeviceProperty(CrDevicePropertyCode.GridLineDisplay).currentValue);
    }

    [Fact]
    public async Task Disconnect_LeavesNothingToRead()
    {
        await Connect();

        Sdk.DisconnectFromCamera();

        Assert.False(Sdk.IsConnected());
        Assert.Null(Sdk.GetDeviceProperty(CrDevicePropertyCode.GridLineType));
        Assert.Null(Sdk.GetCGLDisplayNameList());
    }

    [Fact]
    public async Task ErrorPaths_UploadWithoutCamera_MissingFile_RefusedSetting()
    {
        // Without a connection, the failure is returned straight away rather than reported later
        // by event.
        Assert.True(Error.IsFailed((CrErrorCode)Sdk.UploadCGLFile((int)CrGridLineType.CrGridLineType_Custom2, _png)));

        await Connect();
        // A missing file still starts the upload; the failure only shows up in the later result.
        Assert.Equal(0u, Sdk.UploadCGLFile((int)CrGridLineType.CrGridLineType_Custom2, _png + ".missing"));
        var result = await UploadResult();
        Assert.Equal((uint)SDKController.EnumUploadStatus.ReceiveResult, result.ErrorCode);
        Assert.NotEqual((int)CRSDK_APP_UPLOAD_RESULT_TYPE.Success, result.Param1);

        // a grid line type the camera does not offer is not taken, and the check names it
        var type = new CrDeviceProperty<byte> { code = CrDevicePropertyCode.GridLineType, valueType = CrDataType.CrDataType_UInt8, currentValue = (byte)CrGridLineType.CrGridLineType_GoldenRatioGrid };
        Assert.False(Sdk.SetDeviceProperty(type));
        var e = await Raised(CGGCommonEventType.UPDATE_PROPERTY, () => Sdk.DoUpdateCheck_DeviceProperty(new() { type }, 1));
        Assert.False((bool)e.Value);
        Assert.Equal(new[] { CrDevicePropertyCode.GridLineType }, (List<CrDevicePropertyCode>)e.Value2);

        // a check that cannot read the camera's value (here a text, not a byte) is no confirmation
        var firmware = new CrDeviceProperty<byte> { code = CrDevicePropertyCode.Firmware_Version, valueType = CrDataType.CrDataType_UInt8, currentValue = 1 };
        e = await Raised(CGGCommonEventType.UPDATE_PROPERTY, () => Sdk.DoUpdateCheck_DeviceProperty(new() { firmware }, 1));
        Assert.False((bool)e.Value);
    }

    private static async Task Connect()
    {
        // The connect result arrives as a CONNECTING event whose Value holds an EnumConnectResult.
        var e = await Raised(CGGCommonEventType.CONNECTING, () => Sdk.DoConnectToCamera());
        Assert.Equal(SDKController.EnumConnectResult.OK, (SDKController.EnumConnectResult)e.Value);
        Assert.True(Sdk.IsConnected());
    }

    private static async Task<Dictionary<ulong, string>> ReadNames()
    {
        // The call's return value is discarded; the names are read with GetCGLDisplayNameList once
        // the event reports success.
        var e = await Raised(CGGCommonEventType.GET_DISPSTRLIST, () => _ = Sdk.DoCGLFileNameListCheck());
        Assert.True((bool)e.Value);
        return Sdk.GetCGLDisplayNameList();
    }

    private static async Task<CRSDKErrorInfo> UploadResult()
    {
        var e = await Raised(CGGCommonEventType.UPLOAD_CGLFILE, () => Sdk.DoUploadCGLFileResultCheck());
        return (CRSDKErrorInfo)e.Value;
    }

    private static async Task<CGGCommonEventArgs> Raised(CGGCommonEventType type, Action start)
    {
        // Continuations run asynchronously, so the awaiting test code does not run inline on the
        // thread that raises the event.
        var raised = new TaskCompletionSource<CGGCommonEventArgs>(TaskCreationOptions.RunContinuationsAsynchronously);
        CGGCommonEventHandler handler = e =>
        {
            if (e.Type == type)
            {
                // TrySetResult ignores later events of the same type instead of throwing.
                raised.TrySetResult(e);
            }
        };
        // Subscribing before start means an event raised during start itself is not missed.
        Sdk.m_eventCommon += handler;
        try
        {
            start();
            // If no event comes, WaitAsync throws a TimeoutException after ten seconds, so the
            // test fails instead of hanging.
            return await raised.Task.WaitAsync(TimeSpan.FromSeconds(10));
        }
        finally
        {
            // The handler is removed in every case, so it cannot pick up events meant for a later
            // step on the shared instance.
            Sdk.m_eventCommon -= handler;
        }
    }
}
