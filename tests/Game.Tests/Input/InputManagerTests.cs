using System.Collections.Generic;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.LowLevel;
using UnityStandIn;
using Xunit;

namespace Game.Tests.Input
{
    public class InputManagerTests
    {
        [Fact]
        public void KeyAndMouseButtonReachTheirListenerAsDownHoldUpUntilStopListen()
        {
            Host.Boot();
            var skip = new List<InputState>();
            var click = new List<InputState>();
            System.Action<InputState> onSkip = s => skip.Add(s);
            InputManager.Instance.StartListen(KeyActionType.Skip, onSkip);
            InputManager.Instance.StartListen(KeyCode.Mouse0, s => click.Add(s));

            Keyboard.current.Press(Key.Space);
            Mouse.current.Press(MouseButton.Left);
            Engine.Frames(2);
            Keyboard.current.Release(Key.Space);
            Mouse.current.Release(MouseButton.Left);
            Engine.Frame();
            Assert.Equal(new[] { InputState.Down, InputState.Hold, InputState.Up }, skip);
            Assert.Equal(new[] { InputState.Down, InputState.Hold, InputState.Up }, click);

            InputManager.Instance.StopListen(KeyActionType.Skip, onSkip);
            Keyboard.current.Press(Key.Space);
            Mouse.current.MoveTo(new Vector2(320, 240));
            Engine.Frame();
            Assert.Equal(3, skip.Count);
            Assert.Equal(new Vector3(320, 240, 0), InputManager.Instance.MousePosition);
            Assert.Empty(Host.Problems);
        }
    }
}
