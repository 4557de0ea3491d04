/*
 * Types out a placeholder prompt one character every 0.3 seconds, holds the full text, then starts
 * again. A coroutine started by name drives the loop, so OnDisable can stop it with that same
 * name.
 */
using UnityEngine;
using System.Collections;
public class EnptyLableControl : MonoBehaviour 
{
    private TextMesh EnptyLable;
    private float DelayTime;
    
    #region MonoBehaviour 回调函数
    void OnEnable()
    {
        DelayTime = 0.3f;
        // The TextMesh is looked up once and kept across enable cycles.
        if (EnptyLable == null)
        {
            EnptyLable = this.gameObject.GetComponent<TextMesh>();
        }
        FlashEnptyLableText();
    }
    void OnDisable()
    {
        StopCoroutine("Flash");
    }
    #endregion

    #region 消息处理
    private void FlashEnptyLableText()
    {
        StartCoroutine("Flash");
    }

    #endregion

    #region 协程
    IEnumerator Flash()
    {
        EnptyLable.text = string.Empty;
        yield return new WaitForSeconds(DelayTime);
        EnptyLable.text = "请";
        yield return new WaitForSeconds(DelayTime);
        EnptyLable.text = "请输";
        yield return new WaitForSeconds(DelayTime);
        EnptyLable.text = "请输入";
        yield return new WaitForSeconds(DelayTime);
        EnptyLable.text = "请输入兑";
        yield return new WaitForSeconds(DelayTime);
        EnptyLable.text = "请输入兑换";
        yield return new WaitForSeconds(DelayTime);
        EnptyLable.text = "请输入兑换码";
        yield return new WaitForSeconds(DelayTime);
        EnptyLable.text = "请输入兑换码。";
        yield return new WaitForSeconds(DelayTime);
        EnptyLable.text = "请输入兑换码。。";
        yield return new WaitForSeconds(DelayTime);
        EnptyLable.text = "请输入兑换码。。。";
        yield return new WaitForSeconds(DelayTime * 3);

        // Each cycle starts a fresh coroutine by name, which StopCoroutine("Flash") can still
        // reach. One cycle takes twelve delays: nine single waits plus one triple wait, 3.6
        // seconds in all.
        FlashEnptyLableText();
    }
    #endregion
}
