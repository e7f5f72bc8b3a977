/// <summary>
/// Input controller that MobileControls holds for the Inspector; nothing calls a member of it.
/// </summary>
public class InputController {
}
