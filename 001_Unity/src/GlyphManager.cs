using System.Collections.Generic;
using UnityEngine.InputSystem;

/// <summary>
/// 키 글리프 출력을
/// Steam에서 사용되는 글리프 출력과 유사한 방식으로 만든 클래스입니다.
/// 
/// Steamworks.NET의 SteamInput에는 액션 글리프를 가져오는 함수들이 디폴트로 존재하지만
/// 키가 바인딩할 수 있는 모든 버튼을 지원하지는 못하여 해당 방식을 사용했습니다.
/// 다른 방식으로 키 표시를 하는 방법이 필요할 경우
/// 스팀에서 사용하는 방식을 참고하거나
/// 컨트롤 정보를 이용해서 디바이스 방식별로 검사하고
/// 직접 글리프 문자열을 반환하는 방식으로 작성하시면 됩니다.
/// </summary>
public static class GlyphManager
{
    /// <summary>
    /// Maps a gamepad binding path to a sprite index in the TextMesh Pro sprite asset used by the
    /// key text; the path must match the binding's effective path exactly, case included.
    /// </summary>
    private static Dictionary<string, int> bindingToIndex_gamePad;
    private static Dictionary<string, int> bindingToIndex_keyboard;

    static GlyphManager()
    {
        bindingToIndex_gamePad = new Dictionary<string, int>
        {
            { "<Gamepad>/start", 21 },
            { "<Gamepad>/select", 15 },
            { "<Gamepad>/rightShoulder", 14 },
            { "<Gamepad>/rightTrigger", 3 },
            { "<Gamepad>/rightStickPress", 22 },
            { "<Gamepad>/rightStick", 1 },
            { "<Gamepad>/rightStick/up", 23 },
            { "<Gamepad>/rightStick/down", 4 },
            { "<Gamepad>/rightStick/left", 7 },
            { "<Gamepad>/rightStick/right", 0 },
            { "<Gamepad>/leftShoulder", 20 },
            { "<Gamepad>/leftTrigger", 11 },
            { "<Gamepad>/leftStickPress", 12 },
            { "<Gamepad>/leftStick", 8 },
            { "<Gamepad>/leftStick/up", 18 },
            { "<Gamepad>/leftStick/down", 17 },
            { "<Gamepad>/leftStick/left", 25 },
            { "<Gamepad>/leftStick/right", 26 },
            { "<Gamepad>/dpad", 5 },
            { "<Gamepad>/dpad/up", 6 },
            { "<Gamepad>/dpad/down", 13 },
            { "<Gamepad>/dpad/left", 19 },
            { "<Gamepad>/dpad/right", 24 },
            { "<Gamepad>/buttonNorth", 2 },
            { "<Gamepad>/buttonSouth", 16 },
            { "<Gamepad>/buttonWest", 10 },
            { "<Gamepad>/buttonEast", 9 },
        };

        // Only mouse buttons and wheel directions get icons; every keyboard key falls through to
        // its readable name.
        bindingToIndex_keyboard = new Dictionary<string, int>
        {
            { "<Mouse>/leftButton", 0 },
            { "<Mouse>/rightButton", 1 },
            { "<Mouse>/middleButton", 2 },
            { "<Mouse>/scroll/up", 3 },
            { "<Mouse>/scroll/down", 4 },
        };
    }

    /// <summary>
    /// Gamepad paths are looked up in the gamepad table, listed mouse paths become icons, and
    /// anything else becomes its readable name with the device omitted, shortening "Left Button"
    /// and "Right Button" to "LMB" and "RMB".
    /// </summary>
    public static string GetReadableString(string controlPath, string color)
    {
        // Yields the layout named inside the angle brackets, so "<Gamepad>/buttonSouth" gives
        // "Gamepad" while "<XInputController>/..." does not match and is handled as a keyboard or
        // mouse path.
        var device = InputControlPath.TryGetDeviceLayout(controlPath);
        if (device == "Gamepad")
        {
            return GetGamepadIconString(controlPath, color);
        }
        if (bindingToIndex_keyboard.ContainsKey(controlPath))
        {
            return GetIconString(bindingToIndex_keyboard[controlPath], color);
        }
        else
        {
            return InputControlPath.ToHumanReadableString(controlPath, InputControlPath.HumanReadableStringOptions.OmitDevice).Replace("Left Button", "LMB").Replace("Right Button", "RMB");
        }
    }

    /// <summary>
    /// 게임패드 버튼에 대한 컨트롤패스를 받았을 때
    /// 스프라이트 에셋에 해당되는 위치를 반환합니다.
    /// </summary>
    public static string GetGamepadIconString(string controlPath, string color)
    {
        //컨트롤패스에 해당되는 Index 값이 없을 경우 -1 반환
        int index = bindingToIndex_gamePad.GetValueOrDefault(controlPath, -1);

        //그렇지 않았을 경우 해당 위치의 아이콘을 반환.
        //이 방식은 가독성을 많이 해치므로 어쩔 수 없을 경우 아니면 사용하지 않는 편이 좋습니다.
        if (index == -1)
        {
            // Unmapped gamepad paths still show as text, for example "<Gamepad>/leftStick/x" turns
            // into a readable name rather than an icon.
            return InputControlPath.ToHumanReadableString(controlPath, InputControlPath.HumanReadableStringOptions.OmitDevice);
        }

        return GetIconString(index, color);
    }

    /// <summary>
    /// The returned tag leaves a colour tag open after the sprite, so any text appended afterwards
    /// takes that colour, for example index 16 with "000000" gives "&lt;sprite
    /// index=16&gt;&lt;color=#000000&gt;".
    /// </summary>
    public static string GetIconString(int index, string color)
    {
        //2023-12-20 more general function for getting icon
        return $"<sprite index={index}><color=#{color}>";
    }

    /// <summary>
    /// Swaps every occurrence of the old colour string, so an original colour that also appears
    /// elsewhere in the text gets replaced there too.
    /// </summary>
    public static string ChangeColor(string gamePadString, string originalColor, string newColor)
    {
        return gamePadString.Replace(originalColor, newColor);
    }
}
