/*
 * Wraps one fsm.Machine: Init creates it, and the other methods pass start, restart, stop and tick
 * calls through to it, doing nothing until Init has run.
 */
using System;
using UnityEngine;

public class FSMBase
{
    [NonSerialized]
    public fsm.Machine stateMachine;

    public virtual void Init()
    {
        // A machine is created only if none exists, so calling Init twice keeps the first machine.
        if (stateMachine == null)
        {
            stateMachine = new fsm.Machine();
        }
    }

    public virtual void StartFSM()
    {
        if (stateMachine != null)
        {
            stateMachine.Start();
        }
    }

    public void RestartFSM()
    {
        if (stateMachine != null)
        {
            stateMachine.Restart();
        }
    }

    public void StopFSM()
    {
        if (stateMachine != null)
        {
            stateMachine.Stop();
        }
    }

    public void deal()
    {
        if (stateMachine != null)
        {
            stateMachine.Tick();
        }
    }
}
