/*
 * Typed, yieldable view of one Download. Error, progress, completion and the asset cast to T are
 * read live from the wrapped download. The members are virtual so subclasses can answer without a
 * download.
 */
using UnityEngine;
using System;

namespace Belsavel.Core
{

    public class DownloadRequest<T> : CustomYieldInstruction, IAsyncRequest where T : class
    {
        private Download _download;

        public DownloadRequest(Download download)
        {
            _download = download;
        }

        public virtual string Error
        {
            get { return _download.Error; }
        }

        public virtual T DownloadAsset
        {
            get { return _download.GetAsset<T>(); }
        }

        public virtual bool IsFinished
        {
            get { return _download.IsFinished; }
        }

        public virtual float Progress
        {
            get { return _download.Progress; }
        }

        // ------------------ Yield Instruction Methods ------------------ //

        //Supports waiting like a StartOperation coroutine
        public override bool keepWaiting { get { return _download.keepWaiting; } }
    }
}
