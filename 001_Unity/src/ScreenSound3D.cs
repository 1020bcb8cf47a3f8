using UnityEngine;

/// <summary>
/// 유물의 사운드 재생 방식을 변경
/// 1. 수직/수평 위치는 유지
/// 2. 카메라 전후 이동 등 깊이 관련 요소는 무시
/// </summary>
public static class ScreenSound3D
{
    public const float WIDTH_DIST_RATIO = 5.0f;

    /// <summary>
    /// Keeps the on-screen direction but drops depth. Length is the distance from the screen centre
    /// over screen width, times 5: a point half a screen width right of centre gives a length of
    /// 2.5.
    /// </summary>
    public static Vector3 WorldToScreen3DDir (Camera camera,Vector3 worldPos)
    {
        Vector2 screenWorldPos = camera.WorldToScreenPoint(worldPos);
        Vector2 screenCenterPos = new Vector2(Screen.width * 0.5f, Screen.height * 0.5f);


        // 월드 오브젝트와 화면 중앙의 상대적 위치 벡터 구하기
        Vector2 pos2d = (screenWorldPos - screenCenterPos);

        // 상대적 위치의 화면 폭 대비 거리값 구하기
        float width_dist_ratio = pos2d.magnitude / Screen.width;

        // 상대적 위치의 방향은 그대로 유지 , 폭 대비 거리값에 따라 크기 조정
        return camera.transform.InverseTransformDirection((pos2d.normalized * width_dist_ratio) * WIDTH_DIST_RATIO);
    }
}
