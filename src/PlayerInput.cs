/*
 * Reads horizontal movement, jump and kick (the Fire3 button) from both Unity's Input and
 * CrossPlatformInputManager, so physical and on-screen controls both work; movement comes back as
 * a Vector2 whose y is always 0.
 */
using UnityEngine;

using UnityStandardAssets.CrossPlatformInput;

public class PlayerInput : MonoBehaviour
{
    private struct PlayerInputConstants
    {
        public const string Horizontal = "Horizontal";
        public const string Jump = "Jump";
        public const string Chute = "Fire3";
    }

    public Vector2 GetMovementInput()
    {
        float x = Input.GetAxis(PlayerInputConstants.Horizontal);

        // Input's axis takes priority, and the cross-platform axis is read only when it is
        // effectively zero: 0 from the keyboard and -1 from a virtual stick gives (-1, 0).
        if (Mathf.Approximately(x, 0.0f))
        {
            x = CrossPlatformInputManager.GetAxis(PlayerInputConstants.Horizontal);
        }

        return new Vector2(x, 0.0f);
    }

    public bool IsJumpButtonDown()
    {
        // The cross-platform button is checked first, then Input; the result is true when either
        // source reports the button went down this frame.
        if (CrossPlatformInputManager.GetButtonDown(PlayerInputConstants.Jump))
            return CrossPlatformInputManager.GetButtonDown(PlayerInputConstants.Jump);
        else if (Input.GetButtonDown(PlayerInputConstants.Jump))
            return Input.GetButtonDown(PlayerInputConstants.Jump);
        else
            return false;
    }

    /// <summary>
    /// Uses the same two-source check as jump, applied to the kick button.
    /// </summary>
    public bool IsKickButonDown()
    {
        if (CrossPlatformInputManager.GetButtonDown(PlayerInputConstants.Chute))
            return CrossPlatformInputManager.GetButtonDown(PlayerInputConstants.Chute);
        else if (Input.GetButtonDown(PlayerInputConstants.Chute))
            return Input.GetButtonDown(PlayerInputConstants.Chute);
        else
            return false;
    }
}
