/*
 * Runs a modal box for entering an exchange code. The box slides in over a dimmed background and
 * checks the typed code on confirm. A bad code fades in an error hint that fades out after 0.8
 * seconds. A good code grants coins and shields, records the code and shows an award panel. Each
 * slide or fade kills the running tween on its target first.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class KeyConversionControl : UIBoxBase
{
    /// <summary>
    /// Only the first Init call assigns this; later calls leave it unchanged.
    /// </summary>
    [HideInInspector]
    public static KeyConversionControl Instance;


    #region 成员变量

    private tk2dUITextInput KeyConversion;

    public Transform KeyInput;
    public Transform DisableKeyHint;
    public Transform Award;


    /// <summary>
    /// Show sets this to 0.5 or 0.3 by quality, and Hide sets it to 0.3. Show hands the background
    /// call the value held before its own reassignment.
    /// </summary>
    float playTime = 0.4f;
    /// <summary>
    /// Show jumps to this offset and tweens to zero. Hide tweens to its negation, (0,-1000,0).
    /// </summary>
    private Vector3 hidePos = new Vector3(0, 1000, 0);
    #endregion

    #region MonoBehaviour 回调函数
    void OnEnable()
    {
        if (KeyConversion == null)
        {
            // The input is searched for only while unset; FindObjectOfType returns one
            // tk2dUITextInput in the scene.
            KeyConversion = Object.FindObjectOfType<tk2dUITextInput>() as tk2dUITextInput;
        }
    }

    public override void Init()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }
    #endregion

    #region 公共方法
    public override void Show()
    {
        // Placing the box off-screen before activating it keeps it hidden until the slide-in
        // starts.
        this.transform.localPosition = hidePos;
        this.gameObject.SetActive(true);
        BlackBGControl.Instance.ShowBlackBG(29, playTime, 0.5f, EventLayer.SecondDialog);
        
        Award.gameObject.SetActive(false);
        HOTween.Kill(transform);
        if (QualitySetting.IsHighQuality)
        {
            playTime = 0.5f;
            HOTween.To(transform, playTime, new TweenParms().Prop("localPosition", Vector3.zero).Ease(EaseType.EaseOutElastic));
        }
        else
        {
            playTime = 0.3f;
            HOTween.To(transform, playTime, new TweenParms().Prop("localPosition", Vector3.zero).Ease(EaseType.EaseInOutBack));
        }
    }

    public override void Hide()
    {
        BlackBGControl.Instance.HideBlackBG(playTime, null);
        UIController.Instance.Hide(UIBoxType.KeyConversionBox);
        EventLayerController.Instance.SetEventLayer(EventLayer.UI);
        playTime = 0.3f;
        HOTween.Kill(transform);
        HOTween.To(transform, playTime, new TweenParms().Prop("localPosition", -hidePos).Ease(EaseType.EaseInOutBack));
        BlackBGControl.Instance.HideBlackBG(playTime, null);
    }

    public override void Back()
    {
        AudioManger.Instance.PlaySound(AudioManger.SoundName.ButtonClick);
        Hide();
    }
    #endregion

    #region 消息处理
    void ShowDisableKeyHint()
    {
        DisableKeyHint.gameObject.SetActive(true);
        // All hint colours are reset to zero alpha and tweened to opaque, so each bad entry fades
        // the hint in again.
        DisableKeyHint.GetComponent<EasyFontTextMesh>().text = "兑换码无效或已被使用";
        DisableKeyHint.GetComponent<EasyFontTextMesh>().FontColorTop = new Color(1, 1, 1, 0);
        DisableKeyHint.GetComponent<EasyFontTextMesh>().FontColorBottom = new Color(1, 1, 1, 0);
        DisableKeyHint.GetComponent<EasyFontTextMesh>().OutlineColor = new Color(163.0f / 255.0f, 52.0f / 255.0f, 0, 0);
        // Killing here stops a running fade-out, whose completion would otherwise deactivate the
        // hint just shown.
        HOTween.Kill(DisableKeyHint.GetComponent<EasyFontTextMesh>());
        HOTween.To(DisableKeyHint.GetComponent<EasyFontTextMesh>(), 0.3f,
            new TweenParms().Prop("FontColorTop", new Color(1, 1, 1, 1)));

        HOTween.To(DisableKeyHint.GetComponent<EasyFontTextMesh>(), 0.3f,
            new TweenParms().Prop("FontColorBottom", new Color(1, 1, 1, 1)));

        HOTween.To(DisableKeyHint.GetComponent<EasyFontTextMesh>(), 0.3f,
            new TweenParms().Prop("OutlineColor", new Color(163.0f / 255.0f, 52.0f / 255.0f, 0, 1)));
        
    }
    void HideDisableKeyHint()
    {
        HOTween.Kill(DisableKeyHint.GetComponent<EasyFontTextMesh>());

        HOTween.To(DisableKeyHint.GetComponent<EasyFontTextMesh>(), 0.3f,
            new TweenParms().Prop("FontColorTop", new Color(1, 1, 1, 0)));

        HOTween.To(DisableKeyHint.GetComponent<EasyFontTextMesh>(), 0.3f,
            new TweenParms().Prop("FontColorBottom", new Color(1, 1, 1, 0)));

        // All three tweens last 0.3 seconds, so the callback on the last one deactivates the hint
        // once every colour is clear.
        HOTween.To(DisableKeyHint.GetComponent<EasyFontTextMesh>(), 0.3f,
            new TweenParms().Prop("OutlineColor", new Color(163.0f / 255.0f, 52.0f / 255.0f, 0, 0)).OnComplete(HideCall));
    }

    void HideCall()
    {
        DisableKeyHint.gameObject.SetActive(false);
    }
    #endregion

    #region 协程

    /// <summary>
    /// Leaves the hint on screen for 0.8 seconds; each failed entry starts its own copy.
    /// </summary>
    IEnumerator HideDisableKeyHintIE()
    {
        yield return new WaitForSeconds(0.8f);
        HideDisableKeyHint();
    }
    #endregion

    #region 按钮回调接口
    void CloseKeyConversionBoxOnClick()
    {
        AudioManger.Instance.PlaySound(AudioManger.SoundName.ButtonClick);
        Hide();
    }
    void SureBtOnClick()
    {
        AudioManger.Instance.PlaySound(AudioManger.SoundName.ButtonClick);
        string temp = KeyConversion.Text;
        // Dashes and spaces are dropped and letters lowercased, so "AB-12 CD" becomes "ab12cd".
        temp = temp.Replace("-", string.Empty);
        temp = temp.Replace(" ", string.Empty);
        temp = temp.ToLower();
        // Any character outside a–z and 0–9 rejects the code before the length check runs.
        for (int i = 0; i < temp.Length; i++)
        {
            if (!CheckInputWordIsOK(temp[i]))
            {
                ShowDisableKeyHint();
                Award.gameObject.SetActive(false);
                StartCoroutine(HideDisableKeyHintIE());
                return;
            }
        }

        // These defaults reject any code that is not exactly 14 characters, including an empty one
        // that passed the loop.
        bool check = false;
        bool check2 = true;
        if (temp.Length == 14)
        {
            check = ExchangeCodeTool.CheckExchangeCode(temp);
            check2 = ExchangeCodeTool.CheckPlayerHasGetOneTypeCode(temp);
        }

        // A code is rejected when CheckExchangeCode fails or CheckPlayerHasGetOneTypeCode returns
        // true.
        if (!check || check2)
        {
            ShowDisableKeyHint();
            Award.gameObject.SetActive(false);
            StartCoroutine(HideDisableKeyHintIE());
        }
        else
        {
            HideDisableKeyHint();
            Award.gameObject.SetActive(true);
            DialogCameraLayerControl.Instance.SetEventLayer(DialogCameraLayerControl.DialogEventLayer.SecondDialog);
            BlackBGControl.Instance.ShowBlackBG(29, 0.0f, 0.7f, EventLayer.Dialog);
            // The reward is fixed at 5000 coins and 2 shields, and the code is stored and saved
            // straight after.
            PlayerData.Instance.AddItemNum(PlayerData.ItemType.Coin, 5000);
            PlayerData.Instance.AddItemNum(PlayerData.ItemType.ProtectShield, 2);
            PlayerData.Instance.AddExchangeCode(temp);
            PlayerData.Instance.SaveData();
        }
    }

    void GetAwardOnClick()
    {
        Award.gameObject.SetActive(false);
        DialogCameraLayerControl.Instance.SetEventLayer(DialogCameraLayerControl.DialogEventLayer.Dialog);
        BlackBGControl.Instance.ShowBlackBG(19, 0.0f, 0.5f, EventLayer.UI);
        
    }
    #endregion

    #region 功能接口
    
    bool CheckInputWordIsOK(char word)
    {
        // Only lowercase letters pass, which is why the input is lowercased first; "A" alone would
        // fail.
        if (word >= 'a' && word <= 'z')
        {
            return true;
        }
        else if (word >= '0' && word <= '9')
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    #endregion 
}
