/*
 * Enumerations shared by the easyar wrappers, covering camera setup, tracking state, recording,
 * video, storage, permissions and pixel formats. Several of them, such as CameraDeviceType and
 * PixelFormat, are passed directly into native calls. Most number their members from zero; the few
 * with explicit values are noted below.
 */
namespace easyar
{
    public enum AndroidCameraApiType { Camera1, Camera2 }
    /// <summary>
    /// Continousauto is pinned to 2, so Normal is 0 and Infinity, Macro and Medium follow as 3, 4
    /// and 5; no member has the value 1.
    /// </summary>
    public enum CameraDeviceFocusMode { Normal, Continousauto = 2, Infinity, Macro, Medium }
    public enum CameraDevicePreference { PreferObjectSensing, PreferSurfaceTracking, PreferMotionTracking }
    public enum CameraDevicePresetProfile { Photo, High, Medium, Low }
    public enum CameraDeviceType { Default, Back, Front }
    public enum CameraState { Unknown, Disconnected, Preempted }
    public enum CloudStatus { FoundTargets, TargetsNotFound, Reconnecting, ProtocolError }
    public enum ImageTrackerMode { PreferQuality, PreferPerformance }
    public enum InputFrameTrackingStatus { NotTracking, Tracking }
    public enum LocalizeConfig { UntilSuccess, Keep, Once, KeepUpdate }
    public enum LogLevel { Error, Warning, Info }
    public enum MapConfig { NotExtend, Extend }
    public enum MapTrackingStatus { NotTracking, Tracking }
    public enum MotionTrackingStatus { NotTracking, BadTracking, GoodTracking }
    /// <summary>
    /// Each quality is a separate power-of-two bit, from 0x1 to 0x100. Quality_Default repeats
    /// 0x10, the same value as Quality_720P_Middle.
    /// </summary>
    public enum RecordProfile
    {
        Quality_1080P_Low = 0x1,
        Quality_1080P_Middle = 0x2,
        Quality_1080P_High = 0x4,
        Quality_720P_Low = 0x8,
        Quality_720P_Middle = 0x10,
        Quality_720P_High = 0x20,
        Quality_480P_Low = 0x40,
        Quality_480P_Middle = 0x80,
        Quality_480P_High = 0x100,
        Quality_Default = 0x10,
    }
    /// <summary>
    /// FailedToStart is 0x202, which is the OnStarted bit 0x2 plus 0x200. FileFailed is
    /// FileSucceeded (0x400) plus 1.
    /// </summary>
    public enum RecordStatus
    {
        OnStarted = 0x2,
        OnStopped = 0x4,
        FailedToStart = 0x202,
        FileSucceeded = 0x400,
        FileFailed = 0x401,
        LogInfo = 0x800,
        LogError = 0x1000
    }
    public enum RecordVideoOrientation { Landscape, Portrait }
    /// <summary>
    /// Each size reuses the Middle bit of RecordProfile at the same resolution: 0x2, 0x10 and 0x80.
    /// </summary>
    public enum RecordVideoSize { Vid1080p = 0x2, Vid720p = 0x10, Vid480p = 0x80 }
    public enum RecordZoomMode { NoZoomAndClip, ZoomInWithAllContent }
    public enum SurfaceTrackingStatus { NotTracking, BadTracking, GoodTracking }
    public enum TargetStatus { Unknown, Undefined, Detected, Tracked }
    public enum VideoType { Normal, TransparentSideBySide, TransparentTopAndBottom }
    /// <summary>
    /// 用OptionalTag判断Optional.value是否有效.
    /// </summary>
    public enum OptionalTag { None, Some }
    /// <summary>
    /// android 11开始将读取外部存储的权限做了更加细致的管理.
    /// 
    /// App: 应用内私有路径
    /// Assets: streamingAssetsPath路径下
    /// Absolute: 外部存储器路径,路径一定是以/sdcard/开头
    /// </summary>
    public enum StorageType { App, Assets, Absolute }
    /// <summary>
    /// Error is set to -1, so Ready is 0 and Completed is 1.
    /// </summary>
    public enum VideoStatus { Error = -1, Ready, Completed }
    public enum PathType { Absolute, StreamingAssets }
    public enum PlaneType { Horizontal, Vertical }
    /// <summary>
    /// Granted是已授权
    /// Denied是拒绝
    /// Error运行错误
    /// </summary>
    public enum PermissionStatus { Granted, Denied, Error }
    public enum PixelFormat { Unknown, Gray, YUV_NV21, YUV_NV12, YUV_I420, YUV_YV12, RGB888, BGR888, RGBA8888, BGRA8888 }
}
