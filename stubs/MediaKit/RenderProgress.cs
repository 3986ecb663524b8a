// Stand-in for the webcam library's render states: see CaptureElement.
namespace MediaKit.MediaFoundation.Video.Enumerations
{
    public enum RenderProgress
    {
        None,
        Running
    }
}
