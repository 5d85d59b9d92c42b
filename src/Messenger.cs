/*
 * Shows one yes/no dialog through the static instance that Awake sets, so AddYesNoMessage needs
 * Awake to have run first. Each call replaces the stored actions and parameters, so a click
 * answers only the latest question.
 */
using UnityEngine;
using static Context;

/// <summary>
/// The scene's yes/no dialog. Yes runs the yes action with its parameter, No the no action.
/// </summary>
public class Messenger : MonoBehaviour
{
    private static Messenger _instance;

    public GameObject dialog;
    public UILabel messageLabel;
    private OnDeletegateObject _yesAction;
    private OnDeletegateObject _noAction;
    private object _yesParam;
    private object _noParam;
    private bool _hideOnAnswer;

    void Awake()
    {
        _instance = this;
    }

    public static void AddYesNoMessage(string msg, OnDeletegateObject yesAction, OnDeletegateObject noAction, object yesParam, object noParam, string title, string yesText, string noText, bool hideOnAnswer)
    {
        Debug.Log("Message: " + msg);
        _instance.messageLabel.text = msg;
        _instance._yesAction = yesAction;
        _instance._noAction = noAction;
        _instance._yesParam = yesParam;
        _instance._noParam = noParam;
        _instance._hideOnAnswer = hideOnAnswer;
        _instance.dialog.SetActive(true);
    }

    public void OnClickYes()
    {
        Answer(_yesAction, _yesParam);
    }

    public void OnClickNo()
    {
        Answer(_noAction, _noParam);
    }

    private void Answer(OnDeletegateObject action, object param)
    {
        // With hideOnAnswer false, the dialog stays open and its buttons can answer again.
        if (_hideOnAnswer)
        {
            dialog.SetActive(false);
        }
        // A null action still closes the dialog when hideOnAnswer is set.
        if (action != null)
        {
            action(param);
        }
    }
}
