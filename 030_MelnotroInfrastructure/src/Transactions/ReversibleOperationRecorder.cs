/*
 * Records reversible operations into frames and can undo them all together. Operations arrive
 * directly through Record or from registered sources, and go into the current frame. Beginning a
 * frame while another is open nests it. Ending a nested frame records it into its parent as one
 * operation, while ending an outermost frame pushes it onto the applied history. RevertAll closes
 * open frames, then reverts applied frames newest first into the reverted history, with recording
 * suppressed meanwhile. One lock guards all state, and beginning a new frame clears the reverted
 * history.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Infrastructure.Diagnostics;

namespace Melnotro.Infrastructure.Transactions
{
    public class ReversibleOperationRecorder : IReversibleOperationRecorder, IDebugInfo
    {
        public bool IsDisposed { get; private set; }
        private readonly object stateLock = new object();

        /// <summary>
        /// A set, so a source is subscribed at most once however often it is registered.
        /// </summary>
        private HashSet<IReversibleOperationSource> Sources { get; } = new HashSet<IReversibleOperationSource>();
        private Stack<ReversibleOperationFrame> AppliedFrames { get; } = new Stack<ReversibleOperationFrame>();
        private Stack<ReversibleOperationFrame> RevertedFrames { get; } = new Stack<ReversibleOperationFrame>();
        /// <summary>
        /// Holds the parents of CurrentFrame, innermost parent on top; CurrentFrame itself is never
        /// in it.
        /// </summary>
        private Stack<ReversibleOperationFrame> CurrentFrameStack { get; } = new Stack<ReversibleOperationFrame>();

        private ReversibleOperationFrame CurrentFrame { get; set; } = null;

        /// <summary>
        /// True only while RevertAll runs. It blocks new frames and makes Record drop operations.
        /// </summary>
        private bool RevertingInProgress { get; set; } = false;

        public ReversibleOperationRecorder()
        {
        }

        #region IDisposable

        /// <summary>
        /// Dispose can be called repeatedly and acts only once. It unsubscribes from every source,
        /// so their events no longer reach this recorder.
        /// </summary>
        public void Dispose()
        {
            lock (this.stateLock)
            {
                if (this.IsDisposed)
                {
                    return;
                }

                foreach (var source in this.Sources)
                {
                    source.NewOperation -= this.OnNewOperation;
                }
                this.Sources.Clear();
                this.AppliedFrames.Clear();
                this.RevertedFrames.Clear();
                this.CurrentFrameStack.Clear();
                this.CurrentFrame = null;
                this.IsDisposed = true;
            }
        }
        #endregion

        public void EraseAll()
        {
            lock (this.stateLock)
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException(nameof(ReversibleOperationRecorder));
                }

                // Erasing while a frame is open is refused, because that frame would later land on
                // an emptied history.
                if (this.CurrentFrame != null)
                {
                    throw new Exception("There is active frame.");
                }

                this.AppliedFrames.Clear();
                this.RevertedFrames.Clear();
                this.CurrentFrameStack.Clear();
            }
        }

        public IReversibleOperationFrame BeginFrameRecording(IReversibleOperationManager manager = null, object context = null)
        {
            lock (this.stateLock)
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException(nameof(ReversibleOperationRecorder));
                }

                // A frame begun during a revert would capture the undo's own operations, so it is
                // refused.
                if (this.RevertingInProgress)
                {
                    throw new Exception("Can't begin new frame while reverting in progress");
                }


                // Nesting: the open frame becomes the parent, and it will receive the new frame as
                // a single operation when the new frame ends.
                if (this.CurrentFrame != null)
                {
                    this.CurrentFrameStack.Push(this.CurrentFrame);
                }
                this.CurrentFrame = new ReversibleOperationFrame(manager, context);
                // Example: after RevertAll moves frames A and B to the reverted history, beginning
                // frame C discards A and B there.
                if (this.RevertedFrames.Count > 0)
                {
                    this.RevertedFrames.Clear();
                }
                return this.CurrentFrame;
            }
        }

        public IReversibleOperationFrame GetCurrentOrBeginFrameRecording(
            IReversibleOperationFrame frame,
            IReversibleOperationManager manager = null, object context = null)
        {
            lock (this.stateLock)
            {
                // The given frame is reused only if it is the current frame by reference;
                // otherwise a new frame is begun, nested under any open one. The lock is
                // re-entrant, so BeginFrameRecording can take it again.
                if (this.CurrentFrame != null && ReferenceEquals(this.CurrentFrame, frame))
                {
                    return frame;
                }
                return this.BeginFrameRecording(manager, context);
            }
        }

        public void EndFrameRecording()
        {
            lock (this.stateLock)
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException(nameof(ReversibleOperationRecorder));
                }

                if (this.CurrentFrame == null)
                {
                    throw new Exception("No active frame exists");
                }
                // Example: begin A, then begin B, leaves the parent stack [A] with B current. The
                // first end makes A current and records B into A; the second end pushes A onto the
                // applied history.
                if (this.CurrentFrameStack.Count == 0)
                {
                    this.AppliedFrames.Push(this.CurrentFrame);
                    this.CurrentFrame = null;
                }
                else
                {
                    var closedFrame = this.CurrentFrame;
                    this.CurrentFrame = this.CurrentFrameStack.Pop();
                    // Recording the closed frame also clears the parent's reverted operations, as
                    // any Record does.
                    this.CurrentFrame.Record(closedFrame);
                }
            }
        }

        public void EndRecording()
        {
            lock (this.stateLock)
            {
                while (this.CurrentFrame != null)
                {
                    this.EndFrameRecording();
                }
            }
        }

        public void Record(IReversibleOperation operation)
        {
            // The flag is checked before taking the lock, so operations raised by reverts during
            // RevertAll are dropped, not recorded. Outside a revert, recording with no open frame
            // throws.
            if (this.RevertingInProgress)
            {
                // Do not record inverted operations
                return;
            }

            lock (this.stateLock)
            {
                if (this.CurrentFrame == null)
                {
                    throw new Exception("No active frame exists");
                }
                this.CurrentFrame.Record(operation);
            }
        }

        public void RevertAll()
        {
            lock (this.stateLock)
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException(nameof(ReversibleOperationRecorder));
                }

                // The flag is set before open frames are closed, and the finally clears it even
                // when a revert throws.
                this.RevertingInProgress = true;
                try
                {

                    //closing frames
                    while (this.CurrentFrame != null)
                    {
                        this.EndFrameRecording();
                    }

                    //reverting and pushing to reverted frames
                    while (this.AppliedFrames.Count > 0)
                    {
                        // Example: with applied frames F1 then F2, F2 is on top and is reverted
                        // before F1.
                        var frame = this.AppliedFrames.Pop();
                        try
                        {
                            frame.Revert();
                            this.RevertedFrames.Push(frame);
                        }
                        catch
                        {
                            // A frame that failed to revert goes back onto the applied history,
                            // and frames already reverted stay in the reverted history. The failed
                            // frame keeps whatever partial state its own Revert left.
                            this.AppliedFrames.Push(frame);
                            throw;
                        }
                    }
                }
                finally
                {
                    this.RevertingInProgress = false;
                }
            }
        }

        public void RegisterSource(IReversibleOperationSource source)
        {
            lock (this.stateLock)
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException(nameof(ReversibleOperationRecorder));
                }

                // The membership check prevents a second subscription, which would record each
                // operation twice.
                if (!this.Sources.Contains(source))
                {
                    source.NewOperation += this.OnNewOperation;
                    this.Sources.Add(source);
                }
            }
        }

        public void UnregisterSource(IReversibleOperationSource source)
        {
            lock (this.stateLock)
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException(nameof(ReversibleOperationRecorder));
                }

                if (this.Sources.Contains(source))
                {
                    this.Sources.Remove(source);
                    source.NewOperation -= this.OnNewOperation;
                }
            }
        }

        /// <summary>
        /// Runs when a source raises NewOperation. Record then takes the lock, so operations from
        /// several sources are serialised.
        /// </summary>
        private void OnNewOperation(object sender, ReversibleOperationEventArgs e)
        {
            this.Record(e.Operation);
        }

        #region IDebugInfo
        private readonly long runtimeId = RuntimeUtils.GenerateId();

        string IDebugInfo.Name => $"{this.GetType().Name}:{this.runtimeId}";
        /// <summary>
        /// The debug view shows only the current frame.
        /// </summary>
        DebugData IDebugInfo.DebugData => this.CreateObjectDebugData(x => x.CurrentFrame);

        #endregion
    }
}
