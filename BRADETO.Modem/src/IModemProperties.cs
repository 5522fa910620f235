/*
 * Declares the read-only views BradetoModem hands out: IModemEvents lists change notifications and
 * IModemProperties the matching state, both returned as the same ModemState object. Events carry
 * no arguments, so a subscriber reads the property after being notified; queue events report
 * changes in emptiness, not individual items.
 */
using System;
using System.Collections.Generic;
using BRADETO.Protocols;

namespace BRADETO.Modem
{
  public interface IModemEvents
  {
    event Action BasicInitializingDoneChanged;
    event Action ConnectedChanged;
    event Action GsmRegStatusChanged;
    event Action SimPresentStatusChanged;
    event Action SimInitializingDoneChanged;
    
    event Action ImsiChanged;
    event Action CsqRssiChanged;

    event Action SaldoChanged;
    event Action IncomingSmsQueueEmptyChanged;
    event Action SentSmsQueueEmptyChanged;
    event Action SendingFailedSmsQueueEmptyChanged;
    event Action SmsDeliveryInfoQueueEmptyChanged;

    event Action OperatorNameChanged;
  }


  public interface IModemProperties
  {
    bool BasicInitializingDone { get; }
    bool Connected { get; }
    ModemState.GsmRegStatuses GsmRegStatus { get; }
    ModemState.SimPresentStatuses SimPresentStatus { get; }
    bool SimInitializingDone { get; }


    string Imsi { get; }
    int CsqRssi { get; }
    int CsqBer { get; }

    string Saldo { get; }

    /// <summary>
    /// These are live LinkedList objects that the send task appends to and removes from while it
    /// runs.
    /// </summary>
    LinkedList<BradetoSms> IncomingSmsQueue { get; }
    LinkedList<BradetoSms> OutgoingSmsQueue { get; }
    LinkedList<BradetoSms> SentSmsQueue { get; }
    LinkedList<BradetoSms> SendingFailedSmsQueue { get; }
    LinkedList<SmsDeliveryInfo> SmsDeliveryInfoQueue { get; }
    string OperatorName { get; }

  }
}
