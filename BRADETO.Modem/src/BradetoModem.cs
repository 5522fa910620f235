/*
 * Drives a modem over a data link with AT commands: the constructor wires one shared ModemState
 * into a protocol manager, an unsolicited-message handler, a driver and seven tasks, then starts
 * the driver. Connect and Disconnect open and close the link and flip the Connected flag that the
 * basic initializer waits for. When a task's Started finds the right flags in the shared state, it
 * sends one AT command. That command's response callback sends the next, so a task runs as a chain
 * of callbacks ending in ReportDone or ReportError. Queued SMS messages move from the outgoing
 * queue to the sent or failed queue as responses arrive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BRADETO.Protocols;
using BRADETO.Protocols.AT;


namespace BRADETO.Modem
{
  public class BradetoModem
  {
    ProtocolManager _atCmdManager;
    UnsoMsgsHandler _unsoMsgsHandler;

    Common.DataLink _dl;
    ModemState _modemState;
    Driver _driver;


    //=========================================
    // Constructor
    //=========================================

    public BradetoModem( Common.DataLink dl )
    {
      _dl = dl;
      _modemState = new ModemState();

      // Only the protocol manager receives the data link; tasks reach the modem through it rather
      // than through the link.
      _atCmdManager = new ProtocolManager( _dl, ATProtocol.Info );
      _unsoMsgsHandler = new UnsoMsgsHandler( _atCmdManager, _modemState );
      _driver = new Driver( _modemState );

      // Evenets of modemState to handle

      _modemState.DisconnectRequestedChanged += event_modemState_DisconnectRequestedChanged;
      // Both handlers are subscribed before the driver starts, so a request raised by the first
      // task run is already handled.
      _modemState.ResetRequestedChanged += event_modemState_ResetRequestedChanged;

      // driver (make-a-request) tasks

      _driver.AddTask( new ModemTaskBasicInitializer( _atCmdManager, _modemState ) );
      // The tasks below share the same command manager and state object as the basic initializer.
      _driver.AddTask( new ModemTaskSimInitializer( _atCmdManager, _modemState ) );
      _driver.AddTask( new ModemTaskStatus( _atCmdManager, _modemState ) );
      _driver.AddTask( new ModemTaskSaldo( _atCmdManager, _modemState ) );
      _driver.AddTask( new ModemTaskReadSms( _atCmdManager, _modemState ) );
      _driver.AddTask( new ModemTaskSendSms( _atCmdManager, _modemState ) );
      _driver.AddTask( new ModemTaskGetOperatorName( _atCmdManager, _modemState ) );


      _driver.Start();
    }


    //=========================================
    // Disconnect
    //=========================================

    public void Disconnect()
    {
      // The link is closed first, then tasks and state are reset.
      _dl.Close();

      _driver.ResetTasks();
      _modemState.Reset();
      // Connected is set after Reset so it ends false whatever Reset leaves it at.
      _modemState.Connected = false;
    }



    //=========================================
    // Connect
    //=========================================

    public void Connect()
    {
      _dl.Open();
      // Setting Connected lets ModemTaskBasicInitializer act, since its Started requires Connected
      // to be true.
      _modemState.Connected = true;
    }




    //=========================================
    // Public access methods
    //=========================================

    // controlling modem

    public bool SaldoChekRequested
    {
      set { _modemState.SaldoCheckRequested = value; }
      get { return _modemState.SaldoCheckRequested; }
    }    


    // Events and properties because user only


    public IModemEvents Events { get { return _modemState; } }
    /// <summary>
    /// Both properties return the same ModemState object through two interfaces, so callers see
    /// live values and events, not a snapshot.
    /// </summary>
    public IModemProperties Properties { get { return _modemState; } }
    


    //=========================================
    // Event-handlers
    //=========================================

    private void event_modemState_ResetRequestedChanged()
    {
      // The handler runs on every change of the flag, but only a change to true triggers a reset.
      if ( _modemState.ResetRequested )
      {
        _modemState.Reset();
      }
    }


    private void event_modemState_DisconnectRequestedChanged()
    {
      // As with reset, only a change to true acts; here it calls Disconnect.
      if ( _modemState.DisconnectRequested )
      {
        Disconnect();
      }
    }
  }








 

  public class ModemTaskSendSms : ModemTask
  {
    /// <summary>
    /// The counter is shared by both response stages for the head message. Starting at 3, each
    /// failure decrements it, and the fourth consecutive failure moves the message to the failed
    /// queue and resets the counter.
    /// </summary>
    int reTriesLeft = 3;   // counter for retries
    public ModemTaskSendSms( ProtocolManager atCmdManager, ModemState modemState )
      : base( atCmdManager, modemState ) { }


    protected override void OnError() { }
    protected override void OnDone() { }


    protected override bool Started()
    {
      // Sending starts only when the SIM is initialized, registration is home or roaming, and a
      // message is queued; the retry counter is reset for the new run.
      if ( _modemState.SimInitializingDone )
      {
        if ( _modemState.GsmRegStatus == ModemState.GsmRegStatuses.Registered ||
             _modemState.GsmRegStatus == ModemState.GsmRegStatuses.Roaming )
        {
          if ( !_modemState.OutgoingSmsQueueEmpty )
          {
            reTriesLeft = 3;
            return SendNextSms();
          }
        }
      }
      return false;
    }

    /// <summary>
    /// Always works on the head of OutgoingSmsQueue, which stays there until a final outcome, so a
    /// retry resends the same message. Returns true when a command was sent, false after reporting
    /// done on an empty queue.
    /// </summary>
    private bool SendNextSms()
    {
      if ( _modemState.OutgoingSmsQueue.Count > 0 )
      {
        // First stage: CMGS with the recipient's number; a '>' prompt is expected back, handled by
        // AtRsp_CMGS_gt.
        _atCmdManager.SendCommand( new ATCmdCMGS( AtRsp_CMGS_gt, 30, 0,
                                                  _modemState.OutgoingSmsQueue.First.Value.PhoneNumber ) );
        return true;
      }
      else
      {
        // Queue empty -> Task done
        ReportDone();
        return false;       // can't hurt :)
      }
    }

    private void AtRsp_CMGS_gt( ProtocolCmd.ProtocolRspEventType rspEventType, ProtocolRsp rsp )
    {
      if ( ATCmd.IsCorrectType( rsp, typeof( ATRspGreaterThan ) ) )
      {
        // Second stage: the text goes out only after the prompt arrived; the final response is
        // handled by AtRsp_CMGS_end.
        _atCmdManager.SendCommand( new ATCmdSendText( AtRsp_CMGS_end, 80, 0,
                                                      _modemState.OutgoingSmsQueue.First.Value.Text ) );

      }
      else
      {
        // > did not arrive, re-send >
        if ( reTriesLeft > 0 )
        {
          // Sleeps on the thread running this callback, holding it for three seconds before
          // resending.
          Thread.Sleep( 3000 ); // wait a moment and try to send again
          --reTriesLeft;
        }
        else
        {
          // no more retries left -> move sms form outgoing queue to failed queue
          reTriesLeft = 3;
          // Copying to the failed queue must come before RemoveFirst, which discards the head that
          // First.Value reads.
          _modemState.SendingFailedSmsQueue.AddLast( _modemState.OutgoingSmsQueue.First.Value );
          _modemState.OutgoingSmsQueue.RemoveFirst();
        }
        // Resends the same head message after a retry, or moves on to the next one after a failure
        // was recorded.
        SendNextSms();
      }
    }

    private void AtRsp_CMGS_end( ProtocolCmd.ProtocolRspEventType rspEventType, ProtocolRsp rsp )
    {
      if ( ATCmd.IsCorrectType( rsp, typeof( ATRspCMGS ) ) )
      {
        // End of CMD and it returned what we need
        // -> move sms to sent-queue
        // -> and send next sms

        ATRspCMGS CMGS = (ATRspCMGS)rsp;
        // Entries in SentSmsQueue carry the reference returned by the modem and the IMSI in use
        // when they were sent.
        _modemState.OutgoingSmsQueue.First.Value.SetRefId( CMGS.Mr );
        _modemState.OutgoingSmsQueue.First.Value.SetImsi( _modemState.Imsi );
        _modemState.SentSmsQueue.AddLast( _modemState.OutgoingSmsQueue.First.Value );

      }
      else
      {
        // something wrong, retry

        if ( reTriesLeft > 0 )
        {
          Thread.Sleep( 3000 ); // wait a moment and try to send again
          --reTriesLeft;
          SendNextSms();
          // Returning here skips the RemoveFirst below, so the retried message stays at the head.
          return;
        }
        else
        {
          // no more retries left -> move sms form outgoing queue to failed queue
          reTriesLeft = 3;
          _modemState.SendingFailedSmsQueue.AddLast( _modemState.OutgoingSmsQueue.First.Value );
        }
      }

      // sms moved to sent or failed queue
      // delte first from outgoing-sms queue
      _modemState.OutgoingSmsQueue.RemoveFirst();

      // and send next
      SendNextSms();
    }




  }

  /// <summary>
  /// Runs while BasicInitializingDone is false and the link is connected: it queries WIND, sets two
  /// extra indication bits, then sends CFUN, then enables CREG reports with location info. Any
  /// unexpected response ends the chain with ReportError.
  /// </summary>
  public class ModemTaskBasicInitializer : ModemTask
  {
    //=========================================
    // Constructor
    //=========================================

    public ModemTaskBasicInitializer( ProtocolManager atCmdManager, ModemState modemState )
      : base( atCmdManager, modemState ) { }


    //=========================================
    // Started
    //=========================================

    protected override bool Started()
    {
      if ( !_modemState.BasicInitializingDone && _modemState.Connected )
      {
        _atCmdManager.SendCommand( new ATCmdWIND(
          AtRsp_WIND_Query, 30, 0 ) );

        return true;
      }
      return false;
    }


    //=========================================
    // OnError
    //=========================================

    protected override void OnError()
    {
      // Raises a disconnect request rather than disconnecting; BradetoModem's
      // DisconnectRequestedChanged handler calls Disconnect when the flag is true.
      _modemState.DisconnectRequested = true;
    }


    //=========================================
    // OnDone
    //=========================================

    protected override void OnDone()
    {
      _modemState.BasicInitializingDone = true;
    }


    //=========================================
    // AT-Commands
    //=========================================


    private void AtRsp_WIND_Query( ProtocolCmd.ProtocolRspEventType rspEventType, ProtocolRsp rsp )
    {
      if ( !ATCmd.IsCorrectType( rsp, typeof( ATRspWIND ) ) )
      { ReportError(); return; }

      ATRspWIND WINDRsp = (ATRspWIND)rsp;

      // The reported mask is the starting point, so bits already set are kept and only the two
      // needed indications are added.
      WindBitmask WINDMask = WINDRsp.BitMask;
      WINDMask.Bit_HardwareSimInsertRemoveActive = true;
      WINDMask.Bit_EndOfWirelessCpuInitializationIndicationActive = true;

      _atCmdManager.SendCommand( new ATCmdWIND(
        AtRsp_WIND, 30, 0, WINDMask ) );
    }

    private void AtRsp_WIND( ProtocolCmd.ProtocolRspEventType rspEventType, ProtocolRsp rsp )
    {
      if ( !ATCmd.IsCorrectType( rsp, typeof( ATRspEmpty ) ) )
      { ReportError(); return; }

      _atCmdManager.SendCommand( new ATCmdCFUN(
        AtRsp_CFUN, 30, 0 ) );
    }

    private void AtRsp_CFUN( ProtocolCmd.ProtocolRspEventType rspEventType, ProtocolRsp rsp )
    {
      if ( !ATCmd.IsCorrectType( rsp, typeof( ATRspEmpty ) ) )
      { ReportError(); return; }

      // Unsolicited treatment is switched on only after CFUN succeeded and before CREG reports are
      // enabled.
      _modemState.UnsolicitedTreatmentEnabled = true;

      _atCmdManager.SendCommand( new ATCmdCREG(
        AtRsp_CREG, 30, 0, ATCmdCREG.Mode.EnableCregUnsolicitedsWithLocationInfo ) );
    }

    private void AtRsp_CREG( ProtocolCmd.ProtocolRspEventType rspEventType, ProtocolRsp rsp )
    {
      if ( !ATCmd.IsCorrectType( rsp, typeof( ATRspEmpty ) ) )
      { ReportError(); return; }

      ReportDone();
    }


  }




  public class ModemTaskSaldo : ModemTask
  {
    public ModemTaskSaldo( ProtocolManager atCmdManager, ModemState modemState )
      : base( atCmdManager, modemState ) { }


    protected override void OnError() { }
    protected override void OnDone() { }


    protected override bool Started()
    {
      if ( _modemState.SimInitializingDone )
      {
        if ( _modemState.GsmRegStatus == ModemState.GsmRegStatuses.Registered ||
             _modemState.GsmRegStatus == ModemState.GsmRegStatuses.Roaming )
        {
          if ( _modemState.SaldoCheckRequested )
          {
            // The request flag is cleared before sending, so one request yields one attempt even
            // if the response is wrong.
            _modemState.SaldoCheckRequested = false;
            
            // The number dialed defaults to one value and switches to another when the operator
            // name, upper-cased, starts with a specific prefix.
            string phoneNumber = "120";
            if ( _modemState.OperatorName.ToUpper().StartsWith( "SAUNALAHTI" ) )
              phoneNumber = "100";

            // Unlike the other commands here, this one is created with 300 and 1 instead of 30 and
            // 0.
            _atCmdManager.SendCommand( new ATCmdSaldo( AtRsp_Saldo, 300, 1, phoneNumber ) );
            return true;
          }
        }
      }
      return false;
    }


    private void AtRsp_Saldo( ProtocolCmd.ProtocolRspEventType rspEventType, ProtocolRsp rsp )
    {
      // Any response other than an empty one reports an error; OnError and OnDone do nothing in
      // this task.
      if ( !ATCmd.IsCorrectType( rsp, typeof( ATRspEmpty ) ) )
      { ReportError(); return; }

      ReportDone();
    }
  }

}
