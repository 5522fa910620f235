/*
 * Runs the modem tasks on one background thread: each pass calls Check on every task in list
 * order, waits until no task holds the modem before going on, then sleeps 2 seconds. A second
 * background thread copies whether each SMS queue in ModemState has items into a matching empty
 * flag every 100 ms. Tasks are registered with AddTask and both loops begin only when Start is
 * called. ResetTasks makes whichever task holds the modem give it up.
 */
using System.Collections.Generic;
using System.Threading;
using BRADETO.Protocols;

namespace BRADETO.Modem
{
    class Driver
    {
        ModemState _modemState;
        Thread _driverThread;
        Thread _queueCheckThread;
        /// <summary>
        /// The list order is the order in which tasks get the modem within each pass.
        /// </summary>
        List<ModemTask> _tasks;
        
        public Driver(ModemState modemState)
        {
            _modemState = modemState;
            _tasks = new List<ModemTask>();
            _driverThread = new Thread(DriverThread);
            // Background threads never keep the process alive once the foreground threads have
            // ended.
            _driverThread.IsBackground = true;
            _queueCheckThread = new Thread(QueueCheckThread);
            _queueCheckThread.IsBackground = true;
        }

        public void Start()
        {
            _driverThread.Start();
            _queueCheckThread.Start();

        }

        public void AddTask(ModemTask task)
        {
            _tasks.Add(task);
        }

        /// <summary>
        /// Reset acts only on the task that InUseBy points to, so at most one task aborts its
        /// command here.
        /// </summary>
        public void ResetTasks()
        {
            foreach (ModemTask task in _tasks)
            {
                task.Reset();
            }
        }

        void DriverThread()
        {
            while (true)
            {
                    foreach (ModemTask task in _tasks)
                    {
                        task.Check();
                        // Check leaves InUseBy set when its task sent a command. Spinning here
                        // stops the next task from starting until the reply chain calls ReportDone
                        // or ReportError, or until Reset clears it, so commands never overlap.
                        while(_modemState.InUseBy != null) 
                        {
                        }
                    }

                    Thread.Sleep(2000);
                }
            }

        //This thread takes care og continuously setting the volatile queue empty variables
        //so they are there when checked by any thread in the upper layer
        void QueueCheckThread()
        {
            while (true)
            {
                if (_modemState.IncomingSmsQueue.Count > 0)
                    _modemState.IncomingSmsQueueEmpty = false;
                else
                    _modemState.IncomingSmsQueueEmpty = true;
                if (_modemState.OutgoingSmsQueue.Count > 0)
                    _modemState.OutgoingSmsQueueEmpty = false;
                else
                    _modemState.OutgoingSmsQueueEmpty = true;
                if (_modemState.SentSmsQueue.Count > 0)
                    _modemState.SentSmsQueueEmpty = false;
                else
                    _modemState.SentSmsQueueEmpty = true;
                if (_modemState.SendingFailedSmsQueue.Count > 0)
                    _modemState.SendingFailedSmsQueueEmpty = false;
                else
                    _modemState.SendingFailedSmsQueueEmpty = true;
                if (_modemState.SmsDeliveryInfoQueue.Count > 0)
                    _modemState.SmsDeliveryInfoQueueEmpty = false;
                else
                    _modemState.SmsDeliveryInfoQueueEmpty = true;
                // A flag can trail a change to its queue by about 100 ms.
                Thread.Sleep(100);
            }
        }
            
        }
}
