/*
 * Drains a battery while the air tool is used, refills it while charging, and scales the brush
 * strength by the battery level. Each update lerps flat and crevice strength from the serialized
 * minimums toward the tool data's strengths, using GetPerformance as t; GetPerformance maps the
 * battery through a curve and a multiplier. UseAirBlowGun and ChargeAirBlowGun move the battery by
 * frame time. The full and charging flags keep the start and complete events from repeating every
 * frame, and the game-clear event freezes updates, use and charging.
 */
using Antique.Utils.Extensions;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// 에어건
/// </summary>
public class AirBlowGun : ToolBase
{
    [HeaderAttribute("BrushStrength")]
    [SerializeField]
    private float minFlatStrength;
    [SerializeField]
    private float minCreviceStrength;

    protected override void OnUpdate()
    {
        base.OnUpdate();

        if (gameClear) return;

        // A performance of 1 gives the tool data's strength and 0 gives the minimum; e.g. min 0.2,
        // full 1.0 and performance 0.5 give 0.6. Mathf.Lerp clamps t, so a multiplier above 1
        // cannot push strength past the tool data value.
        var performance = GetPerformance();
        brushData.brushFlatStrength = Mathf.Lerp(minFlatStrength, toolData.brushData.brushFlatStrength, performance);
        brushData.brushCreviceStrength = Mathf.Lerp(minCreviceStrength, toolData.brushData.brushCreviceStrength, performance);

        EventManager.StartListening(EventName.OnGameClear, OnGameClear);

        angleGauge.SetTarget(battery);
    }

    [SerializeField] UnityEvent<float> onChangeBattery = default;

    [SerializeField]
    AnimationCurve performanceGraph;

    [SerializeField] AngleLerp angleGauge = null;
    [SerializeField] float powerMultiplier;

    public float Battery => battery;
    public float PowerMultiplier { get => powerMultiplier; set => powerMultiplier = value; }

    //Battery
    float battery = 1f; //0~1
    [HeaderAttribute("Battery")]
    [SerializeField] float decreaseSpeed = 1f; //초당 소모되는 배터리
    [SerializeField] float chargeSpeed = 1f; // 초당 충전되는 배터리
    bool full = true; //충전상태 확인, 한번만 트리거 호출

    bool charging = false; // 마찬가지로 OnChargeStart, OnChargeEnd 한번만 호출
    bool gameClear = false;

    //Battery - States
    [SerializeField] UnityEvent onChargeStart = default;
    [SerializeField] UnityEvent onChargeEnd = default;
    [SerializeField] UnityEvent onChargeComplete = default;

    [SerializeField] GameObject meshDetector = default;

    public void UseAirBlowGun()
    {
        if (gameClear) return;

        battery -= decreaseSpeed * Time.deltaTime;
        battery = Mathf.Clamp01(battery);
        onChangeBattery?.Invoke(battery);
        // Clearing full lets the next ChargeAirBlowGun call proceed, and using the gun during a
        // charge raises onChargeEnd and ends that charge.
        full = false;


        if (charging)
        {
            charging = false;
            onChargeEnd?.Invoke();
        }

        // The detector object stays active only while the battery is above 0.01, so it switches
        // off once the gun is nearly empty.
        meshDetector.gameObject.SetActive(battery > 0.01f);
    }

    public void ChargeAirBlowGun()
    {
        // Charging does nothing until the gun has been used since the last completed charge.
        if (full) return;
        if (gameClear) return;

        battery += chargeSpeed * Time.deltaTime;
        battery = Mathf.Clamp01(battery);
        onChangeBattery?.Invoke(battery);

        // The first charging frame only raises onChargeStart, and completion is checked on later
        // frames when clamping lands the battery exactly on 1.
        if (!charging)
        {
            onChargeStart?.Invoke();
            charging = true;
        }
        else if (battery == 1)
        {
            onChargeEnd?.Invoke();
            onChargeComplete?.Invoke();
            full = true;
        }
    }

    public float GetPerformance()
    {
        return performanceGraph.Evaluate(battery) * PowerMultiplier;
    }

    void OnGameClear()
    {
        gameClear = true;
    }

    protected override void OnChildDestroy()
    {
        EventManager.StopListening(EventName.OnGameClear, OnGameClear);
    }
}
