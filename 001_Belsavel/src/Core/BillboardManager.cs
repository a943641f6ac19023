/*
 * Updates every registered IBillboard in LateUpdate, at most once per interval of about 45 ms. The
 * interval is measured with a Stopwatch in real time, not frame time. Billboards added since the
 * last pass are updated on the very next LateUpdate, so they don't wait for the interval. The
 * timer starts when the first billboard registers and stops when the last one is removed.
 */
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Core
{
    public class BillboardManager : Singleton<BillboardManager>
    {
        private HashSet<IBillboard> _billboards = new HashSet<IBillboard>();
        private HashSet<IBillboard> _recentlyAddedBillboards = new HashSet<IBillboard>();
        private Stopwatch _timer = new Stopwatch();

        private int kUpdateIntervalMs = 45;

        public void RegisterBillboard( IBillboard billboard )
        {
            // Insert returns false if the element was already in the set
            if ( !_billboards.Add( billboard ) )
                return;

            // Only entries new to the main set reach the recently added set, so registering an
            // existing billboard again triggers no extra update.
            _recentlyAddedBillboards.Add( billboard );

            if ( _billboards.Count == 1 )
            {
                _timer.Reset();
                _timer.Start();
            }
        }

        public void UnregisterBillboard( IBillboard billboard )
        {
            _billboards.Remove( billboard );
            _recentlyAddedBillboards.Remove( billboard );

            if ( _billboards.Count == 0 )
                _timer.Stop();
        }

        private void LateUpdate()
        {
            // The test is strictly greater than, so at 45 ms nothing runs and at 46 ms all
            // billboards update. The recently added set is then cleared, because those billboards
            // were just updated with the rest.
            if ( _timer.ElapsedMilliseconds > kUpdateIntervalMs )
            {
                UpdateBillboards();
                _recentlyAddedBillboards.Clear();
            }

            if ( _recentlyAddedBillboards.Count > 0 )
            {
                UpdateRecentlyAddedBillboards();
                _recentlyAddedBillboards.Clear();
            }
        }

        private void UpdateBillboards()
        {
            IEnumerator<IBillboard> enumerator = _billboards.GetEnumerator();

            while ( enumerator.MoveNext() )
            {
                IBillboard billboard = enumerator.Current;
                billboard.UpdateBillboard();
            }

            // The interval restarts only after the pass, so the next one counts from the end of
            // this update.
            _timer.Reset();
            _timer.Start();
        }

        private void UpdateRecentlyAddedBillboards()
        {
            IEnumerator<IBillboard> enumerator = _recentlyAddedBillboards.GetEnumerator();

            while ( enumerator.MoveNext() )
            {
                IBillboard billboard = enumerator.Current;
                billboard.UpdateBillboard();
            }
        }

        private IEnumerator UpdateBillboardDelayed( IBillboard billboard )
        {
            for ( int i = 0; i < 3 * 5; ++i )
            {
                yield return CoroutineHelper.WaitForEndOfFrame;
                billboard.UpdateBillboard();
            }
        }
    }
}
