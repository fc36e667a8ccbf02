/*
 * Connection result codes and known camera models, where zero means no error or an unknown model.
 */
namespace LormeFen
{
    public enum CameraError
    {
        ConnectionNoError = 0,
        ConnectionFailed = 1,
        CameraNotFound = 2,
        CameraBusy = 3
    }

    public enum CameraModel
    {
        MODEL_UNKNOWN = 0,
        MODEL_A320G = 1,
        MODEL_A320S = 2
    }
}
