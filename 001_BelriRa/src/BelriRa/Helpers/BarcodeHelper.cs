/*
 * Collects keystrokes from a scanner into one string and hands it on once input goes quiet. The
 * first key starts a background task that sleeps in 1 ms steps until no key has arrived for the
 * timeout, while later keys append and push that deadline back. A string of eight or more
 * characters has a fixed substring removed and goes to TimeoutAction, a shorter one is dropped,
 * and the buffer is emptied either way.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace BelriRa.Helpers
{
    public class BarcodeHelper
    {
        public string inputArray;

        private bool _isWorking;

        private DateTime _lastKeyTime;

        private TimeSpan _timeout;

        public Action<string> TimeoutAction;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BarcodeHelper(Action<string> timeoutAction, int timeout = 20)
        {
            this.inputArray = string.Empty;
            this.TimeoutAction = timeoutAction;
            this._lastKeyTime = DateTime.Now;
            // The value is taken as milliseconds, since 10000 ticks make one, so the default 20
            // gives 200000 ticks.
            this._timeout = new TimeSpan(10000 * timeout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool KeyUp(char inputValue)
        {
            this._lastKeyTime = DateTime.Now;
            inputArray += inputValue.ToString();
            // Only one worker runs at a time. Later keys just extend its wait.
            // True means the key joined a scan already in progress.
            if (_isWorking) return true;
            Task.Factory.StartNew(RunWork);
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void work()
        {
            do
            {
                _isWorking = true;
                Thread.Sleep(1);
            } while (DateTime.Now - _lastKeyTime <= this._timeout);
            // Clearing the flag before the callback lets a key that arrives afterwards start a new
            // worker.
            _isWorking = false;
            if (inputArray.Length >= 8)
            {
                inputArray = inputArray.Replace(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(162612), string.Empty);
                TimeoutAction.Invoke(inputArray);
            }

            inputArray = string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RunWork()
        {
            work();
        }
    }
}
