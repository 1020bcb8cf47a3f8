using UnityEngine;
using UnityEngine.InputSystem;

/// <summary>
/// The C# wrapper of the game's input actions (Resources/PlayerInputDefault): each instance loads
/// its own copy of the asset, so enabling or rebinding one does not touch another.
/// </summary>
public class PlayerInputDefault
{
    private const string ASSET_PATH = "PlayerInputDefault";

    private readonly InputAction delta;
    private readonly InputAction rotationStick;

    public InputActionAsset asset { get; }

    public PlayerActions Player => new PlayerActions(this);

    public PlayerInputDefault()
    {
        asset = InputActionAsset.FromJson(Resources.Load<TextAsset>(ASSET_PATH).text);
        delta = asset.FindAction("Delta");
        rotationStick = asset.FindAction("RotationStick");
    }

    public void Enable()
    {
        asset.Enable();
    }

    public void Disable()
    {
        asset.Disable();
    }

    /// <summary>
    /// The actions of the "Player" map.
    /// </summary>
    public struct PlayerActions
    {
        private readonly PlayerInputDefault wrapper;

        public PlayerActions(PlayerInputDefault wrapper)
        {
            this.wrapper = wrapper;
        }

        public InputAction Delta => wrapper.delta;
        public InputAction RotationStick => wrapper.rotationStick;
    }
}
