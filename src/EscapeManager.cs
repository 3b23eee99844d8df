using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The Escape key (Back on a phone) runs the action of the newest open screen.
/// </summary>
public class EscapeManager : MonoBehaviour
{
    public static EscapeManager Current;
    List<Action> listAction = new List<Action>();

    private void Awake()
    {
        Current = this;
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && listAction.Count > 0)
        {
            listAction[listAction.Count - 1]();
        }
    }

    public void AddAction(Action action)
    {
        listAction.Add(action);
    }

    public void RemoveAction(Action action)
    {
        listAction.Remove(action);
    }
}
