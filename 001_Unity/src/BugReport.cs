/*
 * Collects a bug report from five scenario toggles and a free-text field. Submitting builds a text
 * with scenario, description and hardware sections, sends it as an analytics error event, logs it
 * and shows a toast for 2 seconds. The copy button puts only the hardware lines on the clipboard
 * and switches the button's on/off state for 2 seconds. The form is cleared each time the object
 * is enabled.
 */
using InHouse.UILibrary.Runtime.OnOff;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class BugReport : MonoBehaviour
{
    private GameObject panel;
    [SerializeField] private GameObject toastMessage;
    [SerializeField] private Toggle noInitSettingToggle;
    [SerializeField] private Toggle noCleaningToggle;
    [SerializeField] private Toggle noProgressionToggle;
    [SerializeField] private Toggle noCompleteToggle;
    [SerializeField] private Toggle etcToggle;

    [SerializeField] private TMP_InputField inputField;

    [SerializeField] private Button exitButton;
    [SerializeField] private Button hardwareSpecCopyButton;
    [SerializeField] private Button submitButton;

    /// <summary>
    /// Handles of the running timer coroutines; a repeat click stops the old one so the 2-second
    /// timer restarts instead of an earlier run switching things back early.
    /// </summary>
    Coroutine toastMessageCor;
    Coroutine ChangeButtonTextCor;

    private void Start()
    {
        panel = transform.GetChild(0).gameObject;
        toastMessage.SetActive(false);
        InitButtons();
    }

    void InitButtons()
    {
        hardwareSpecCopyButton.onClick.AddListener(CopyHardwareSpec);
        submitButton.onClick.AddListener(SubmitBugReport);
    }

    /// <summary>
    /// OnEnable runs before Start on the first activation; ResetBugReport touches only serialized
    /// references, so it works then and clears the form on every enable.
    /// </summary>
    void OnEnable()
    {
        ResetBugReport();
    }

    /** 체크 박스, 텍스트를 기본값으로 설정
     */ 
    void ResetBugReport()
    {
        noInitSettingToggle.isOn = false;
        noCleaningToggle.isOn    = false;
        noProgressionToggle.isOn = false;
        noCompleteToggle.isOn    = false;
        etcToggle.isOn           = false;
        
        inputField.text = "";
    }

    void SubmitBugReport()
    {
        StringBuilder reportSB = GenerateBugReport();
        // The whole report text goes out as a Debug-severity error event through the GameAnalytics
        // SDK.
        GameAnalyticsSDK.GameAnalytics.NewErrorEvent(GameAnalyticsSDK.GAErrorSeverity.Debug, $"{reportSB}");
        ShowToastMessage();
        Debug.Log(reportSB);
    }    

    void ShowToastMessage()
    {
        if (toastMessageCor != null)
            StopCoroutine(toastMessageCor);

        toastMessageCor =  StartCoroutine(ShowToastMessageCoroutine());
    }

    /** 버그 리포트 생성
     *  '시나리오', '서술', '하드웨어 사양'이 포함되어 있음
     */ 
    StringBuilder GenerateBugReport()
    {
        StringBuilder sb = new StringBuilder();

        // 제목 생성
        sb.AppendLine("[Bug Report]");

        ///////////////////////////
        //  1) 버그가 일어난 환경 //
        ///////////////////////////
        sb.AppendLine("======== Scenario ========");

        List<string> scenarioList = new List<string>();

        if (noInitSettingToggle.isOn)
            scenarioList.Add("[No Init Setting]");

        if (noCleaningToggle.isOn)
            scenarioList.Add("[No Cleaning]");

        if (noProgressionToggle.isOn)
            scenarioList.Add("[No Progrssion]");

        if (noCompleteToggle.isOn)
            scenarioList.Add("[No Complete]");

        if (etcToggle.isOn)
            scenarioList.Add("[ETC]");

        // With only the cleaning and etc toggles on this yields "[No Cleaning] | [ETC]"; with none
        // on, "None".
        string scenarioText = scenarioList.Count > 0 ? string.Join(" | ", scenarioList) : "None";
        
        sb.AppendLine(scenarioText);
        sb.AppendLine();

        //////////////////
        //  2) 서술 내용  //
        /////////////////
        sb.AppendLine("======== Description ========");
        sb.AppendLine(inputField.text);
        sb.AppendLine();

        //////////////////////
        //  3) 하드웨어 사양  //
        /////////////////////
        sb.AppendLine("======== Hardware Spec ========");
        AddHardwareSpec(sb);

        return sb;
    }

    void CopyHardwareSpec()
    {
        StringBuilder sb = new StringBuilder();
        AddHardwareSpec(sb);

        // Only the hardware lines, without any header, are copied to the system clipboard.
        GUIUtility.systemCopyBuffer = sb.ToString();

        if (ChangeButtonTextCor != null)
            StopCoroutine(ChangeButtonTextCor);

        ChangeButtonTextCor = StartCoroutine(ChangeCopyHardwareButtonText());
    }

    // 내용만 추가
    void AddHardwareSpec(StringBuilder sb)
    {
        // Lines cover the OS, graphics API and device, shader level, and the same three
        // capabilities ShaderWarning tests: compute shaders, random write on DefaultHDR render
        // textures, and async GPU readback.
        sb.AppendLine(SystemInfo.operatingSystem);
        sb.AppendLine(SystemInfo.graphicsDeviceType.ToString());
        sb.AppendLine(SystemInfo.graphicsDeviceName);
        sb.AppendLine($"Graphics Shader Level: {SystemInfo.graphicsShaderLevel}");
        sb.AppendLine($"Support ComputeShader: {SystemInfo.supportsComputeShaders}");
        sb.AppendLine($"Support RandomWriteOnRenderTextureFormat: {SystemInfo.SupportsRandomWriteOnRenderTextureFormat(RenderTextureFormat.DefaultHDR)}");
        sb.AppendLine($"Support AsyncGPUReadback: {SystemInfo.supportsAsyncGPUReadback}");
    }

    IEnumerator ShowToastMessageCoroutine()
    {
        toastMessage.SetActive(true);
        yield return new WaitForSeconds(2f);
        toastMessage.SetActive(false);
    }

    IEnumerator ChangeCopyHardwareButtonText()
    {
        // The button's OnOffGameObject is switched Off for 2 seconds after copying, then On again.
        hardwareSpecCopyButton.GetComponent<OnOffGameObject>().Off();
        yield return new WaitForSeconds(2f);
        hardwareSpecCopyButton.GetComponent<OnOffGameObject>().On();
    }
}
