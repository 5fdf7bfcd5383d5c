/*
 * Schedules projection work for board views on a bounded set of worker slots and lets callers
 * block until chosen results are ready. Each Add method queues a ProjectionTask under the tasks
 * lock, registers a ManualResetEvent for each view it produces and signals newTaskEvent. The
 * manager task started in the constructor picks the next ready task, takes a free CPU slot and
 * starts its next projection. Callers end with CompleteAdding and then Wait or Cancel.
 * Full-projection completion actions run only after every full event is set, and Dispose is posted
 * to the constructing thread's synchronization context when the manager ends.
 */
using Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Contracts;
using OccProxy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Melnotro.Designer.PcbDrawing
{
    public sealed class ProjectionTaskPool : IDisposable
    {
        private List<ProjectionTask> tasks = new List<ProjectionTask>();
        /// <summary>
        /// Per-view readiness events; WaitEvents disposes and clears a list once all of its events
        /// are set.
        /// </summary>
        private List<ManualResetEvent> fullReadyEvents = new List<ManualResetEvent>();
        private List<ManualResetEvent> topReadyEvents = new List<ManualResetEvent>();
        private List<ManualResetEvent> leftReadyEvents = new List<ManualResetEvent>();
        private List<ManualResetEvent> rightReadyEvents = new List<ManualResetEvent>();
        private List<ManualResetEvent> frontReadyEvents = new List<ManualResetEvent>();
        private List<ManualResetEvent> backReadyEvents = new List<ManualResetEvent>();
        /// <summary>
        /// Run in insertion order by CompleteFullTasks, and only after all full events are set.
        /// </summary>
        private List<System.Action> completeActions = new List<System.Action>();
        /// <summary>
        /// One initially signaled auto-reset event per worker slot; a slot taken by WaitAny is
        /// handed to the started task as its FinishEvent.
        /// </summary>
        private AutoResetEvent[] freeCPUevents;
        private Task manager;
        private AutoResetEvent newTaskEvent;
        /// <summary>
        /// Read by the manager thread and written by callers. addingComplete and completed also
        /// change together under completedLock.
        /// </summary>
        private volatile bool addingComplete = false;
        private volatile bool cancelled = false;
        private volatile bool completed = false;
        private object completedLock = new object();

        private IDocumentBoardData boardData;

        private AsyncProjectionMaker projectionMaker;

        public ProjectionTaskPool(IDocumentBoardData data, IMeasurementUnitsService measurementUnitsService)
        {
            projectionMaker = new AsyncProjectionMaker(measurementUnitsService);

            // One processor is kept free, and at least three are assumed: 8 cores give 7 slots and
            // 2 cores give 2.
            int processorCount = Math.Max(Environment.ProcessorCount, 3);
            freeCPUevents = new AutoResetEvent[processorCount - 1];
            for (int i = 0; i < processorCount - 1; i++)
            {
                freeCPUevents[i] = new AutoResetEvent(true);
            }
            newTaskEvent = new AutoResetEvent(false);

            // The manager is created unstarted so the continuation is attached before it runs.
            // FromCurrentSynchronizationContext throws InvalidOperationException on a thread
            // without a synchronization context.
            manager = new Task(ManageThreads);
            boardData = data;

            // Task raised after all other tasks are finished
            manager.ContinueWith(_ =>
            {
                Dispose();
            }, TaskScheduler.FromCurrentSynchronizationContext());
            manager.Start();
        }

        /// <summary>
        /// Queues the five side views of one component as a single task with priority ShapeSize.
        /// The front, right, left and back projections share one ShapeManager.
        /// </summary>
        public void AddComponent(DrawingComponentType componentType, DrawingComponentBody drawingBody, IEnumerable<ComponentProjectionRotation> projectionRotations, OCCShape compShape)
        {
            var shapeManager = new ShapeManager();

            var topReady = new ManualResetEvent(false);
            topReadyEvents.Add(topReady);

            var frontReady = new ManualResetEvent(false);
            frontReadyEvents.Add(frontReady);

            var rightReady = new ManualResetEvent(false);
            rightReadyEvents.Add(rightReady);

            var leftReady = new ManualResetEvent(false);
            leftReadyEvents.Add(leftReady);

            var backReady = new ManualResetEvent(false);
            backReadyEvents.Add(backReady);

            var task = new ProjectionTask(this.newTaskEvent, null,
                                          () => projectionMaker.GetComponentBodiesProjectionByOCCTop(drawingBody, compShape, topReady),
                                          () => projectionMaker.GetComponentBodiesProjectionByOCCFront(drawingBody, projectionRotations, shapeManager, compShape, frontReady),
                                          () => projectionMaker.GetComponentBodiesProjectionByOCCRight(drawingBody, projectionRotations, shapeManager, compShape, rightReady),
                                          () => projectionMaker.GetComponentBodiesProjectionByOCCLeft(drawingBody, projectionRotations, shapeManager, compShape, leftReady),
                                          () => projectionMaker.GetComponentBodiesProjectionByOCCBack(drawingBody, projectionRotations, shapeManager, compShape, backReady),
                                          componentType.ShapeSize);
            lock (tasks)
            {
                tasks.Add(task);
            }
            newTaskEvent.Set();
        }

        public void AddSection(SectionProjectionContext context)
        {
            var fullReady = new ManualResetEvent(false);
            fullReadyEvents.Add(fullReady);

            // A section is one full projection with priority 1. Its result reaches the item only
            // when CompleteFullTasks runs the action below.
            var task = new ProjectionTask(this.newTaskEvent,
                                          () => projectionMaker.GetSectionProjection(context, fullReady), null, null, null, null, null, 1);

            completeActions.Add(() =>
            {
                context.Item.SectionInformation = context.SectionInformation;
            });

            lock (tasks)
            {
                tasks.Add(task);
            }
            newTaskEvent.Set();
        }

        public void AddMbaSection(MbaSectionProjectionContext context)
        {
            var fullReady = new ManualResetEvent(false);
            fullReadyEvents.Add(fullReady);

            var task = new ProjectionTask(this.newTaskEvent,
                                          () => projectionMaker.GetMbaSectionProjection(context, fullReady), null, null, null, null, null, 1);

            completeActions.Add(() =>
            {
                context.Item.SectionInformation = context.SectionInformation;
            });

            lock (tasks)
            {
                tasks.Add(task);
            }
            newTaskEvent.Set();
        }

        public void AddFullProjection(FullProjectionContext context)
        {
            var fullReady = new ManualResetEvent(false);
            fullReadyEvents.Add(fullReady);

            var task = new ProjectionTask(this.newTaskEvent,
                                          () => projectionMaker.GetFullProjection(context, fullReady), null, null, null, null, null, 1);

            // This runs later inside CompleteFullTasks, not when the projection finishes.
            completeActions.Add(() =>
            {
                projectionMaker.CompleteFullProjection(context);
            });

            lock (tasks)
            {
                tasks.Add(task);
            }
            newTaskEvent.Set();
        }

        public void AddComponentViewProjection(ComponentProjectionContext context)
        {
            var fullReady = new ManualResetEvent(false);
            fullReadyEvents.Add(fullReady);

            var task = new ProjectionTask(this.newTaskEvent,
                                          () => projectionMaker.GetComponentProjection(context, fullReady), null, null, null, null, null, 1);

            completeActions.Add(() =>
            {
                projectionMaker.CompleteComponentProjection(context);
            });

            lock (tasks)
            {
                tasks.Add(task);
            }
            newTaskEvent.Set();
        }

        public void AddHarnessComponentViewProjection(ComponentProjectionContext context)
        {
            var fullReady = new ManualResetEvent(false);
            fullReadyEvents.Add(fullReady);

            var task = new ProjectionTask(this.newTaskEvent,
                                          () => projectionMaker.GetHarnessComponentProjection(context, fullReady), null, null, null, null, null, 1);

            completeActions.Add(() =>
            {
                projectionMaker.CompleteComponentProjection(context);
            });

            lock (tasks)
            {
                tasks.Add(task);
            }
            newTaskEvent.Set();
        }

        /// <summary>
        /// The Set wakes the manager if it is blocked, so it can exit once no tasks remain.
        /// </summary>
        public void CompleteAdding()
        {
            this.addingComplete = true;
            newTaskEvent.Set();
        }

        /// <summary>
        /// Reopens adding only while the manager has not decided to stop. Returns false once the
        /// pool has completed, after which new tasks are no longer picked up.
        /// </summary>
        public bool RestartAdding()
        {
            lock (this.completedLock)
            {
                if (!this.completed)
                {
                    this.addingComplete = false;
                }

                return !this.addingComplete;
            }
        }

        /// <summary>
        /// Waits for the manager, including tasks already started, then detaches from board data
        /// without running completion actions.
        /// </summary>
        public void Cancel()
        {
            this.cancelled = true;
            this.newTaskEvent.Set();
            this.manager.Wait();
            ClearThisFromData();
        }

        /// <summary>
        /// While adding is open, this blocks until CompleteAdding or Cancel is called.
        /// </summary>
        public void Wait()
        {
            this.manager.Wait();
            ClearThisFromData();
        }

        private List<ProjectionTask> GetReadyToStart(Func<ProjectionTask, bool> func)
        {
            lock (tasks)
            {
                return tasks.Where(x => func(x)).ToList();
            }
        }

        /// <summary>
        /// Looks at tiers in order: full, top, front, right, left, back. A tier is considered only
        /// when every earlier tier has no ready task. Within a tier the highest Priority wins and
        /// ties go to the first in queue order, so priorities 1, 5, 5 pick the first 5. Returns
        /// null when nothing is ready.
        /// </summary>
        private ProjectionTask GetNextTask()
        {
            List<ProjectionTask> availableTasks = GetReadyToStart(x => x.ReadyToStart && x.HasFullProject());
            if (!availableTasks.Any())
            {
                availableTasks = GetReadyToStart(x => x.ReadyToStart && x.HasTopProject());
                if (!availableTasks.Any())
                {
                    availableTasks = GetReadyToStart(x => x.ReadyToStart && x.HasFrontProject());
                    if (!availableTasks.Any())
                    {
                        availableTasks = GetReadyToStart(x => x.ReadyToStart && x.HasRightProject());
                        if (!availableTasks.Any())
                        {
                            availableTasks = GetReadyToStart(x => x.ReadyToStart && x.HasLeftProject());
                            if (!availableTasks.Any())
                            {
                                availableTasks = GetReadyToStart(x => x.ReadyToStart && x.HasBackProject());
                            }
                        }
                    }
                }
            }
            if (!availableTasks.Any())
            {
                return null;
            }

            long minPriority = availableTasks.Max(x => x.Priority);
            return availableTasks.First(x => x.Priority == minPriority);
        }

        /// <summary>
        /// The timeout applies to each event in turn, so the total wait can exceed it. On a timeout
        /// the list is kept for a retry. On success it is cleared, so a repeat call returns true at
        /// once.
        /// </summary>
        private bool WaitEvents(List<ManualResetEvent> events, int timeout)
        {
            foreach (var reset in events)
            {
                if (!reset.WaitOne(timeout))
                {
                    return false;
                }
            }
            foreach (var reset in events)
            {
                reset.Dispose();
            }
            events.Clear();
            return true;
        }

        public bool CompleteFullTasks(int timeout)
        {
            if (!WaitEvents(fullReadyEvents, timeout))
            {
                return false;
            }

            foreach (var action in completeActions)
            {
                action();
            }
            completeActions.Clear();
            return true;
        }

        /// <summary>
        /// Waits without limit on one side only: the first of back, left, right, front and top that
        /// any item requests, which is GetNextTask's order reversed.
        /// </summary>
        public void WaitForItems(IEnumerable<BoardAssemblyView> items)
        {
            if (items.Any(x => x.ViewSide == BoardAssemblyViewSide.Back))
            {
                WaitEvents(backReadyEvents, int.MaxValue);
                return;
            }
            if (items.Any(x => x.ViewSide == BoardAssemblyViewSide.Left))
            {
                WaitEvents(leftReadyEvents, int.MaxValue);
                return;
            }
            if (items.Any(x => x.ViewSide == BoardAssemblyViewSide.Right))
            {
                WaitEvents(rightReadyEvents, int.MaxValue);
                return;
            }
            if (items.Any(x => x.ViewSide == BoardAssemblyViewSide.Front))
            {
                WaitEvents(frontReadyEvents, int.MaxValue);
                return;
            }
            if (items.Any(x => x.ViewSide == BoardAssemblyViewSide.Top))
            {
                WaitEvents(topReadyEvents, int.MaxValue);
            }
        }

        /// <summary>
        /// Walks backwards so RemoveAt does not shift entries not yet visited.
        /// </summary>
        private void CleanFinished()
        {
            lock (tasks)
            {
                for (int i = tasks.Count - 1; i >= 0; i--)
                {
                    var task = tasks[i];
                    if (task.ReadyToStart && !task.HasNextProject() && task.Task.IsCompleted)
                    {                        
                        task.Dispose();
                        tasks.RemoveAt(i);
                    }
                }
            }
        }

        private void ClearEvents(List<ManualResetEvent> events)
        {
            foreach (var reset in events)
            {
                reset.Dispose();
            }
            events.Clear();
        }

        /// <summary>
        /// Unless cancelled, ClearThisFromData first blocks until all full events are set. A second
        /// call finds the fields null and the lists empty.
        /// </summary>
        public void Dispose()
        {
            ClearThisFromData();
            manager?.Dispose();
            manager = null;
            newTaskEvent?.Dispose();
            newTaskEvent = null;

            if (freeCPUevents != null)
            {
                foreach (var reset in freeCPUevents)
                {
                    reset.Dispose();
                }
                freeCPUevents = null;
            }

            ClearEvents(topReadyEvents);
            ClearEvents(leftReadyEvents);
            ClearEvents(rightReadyEvents);
            ClearEvents(frontReadyEvents);
            ClearEvents(backReadyEvents);
            ClearEvents(fullReadyEvents);
        }

        /// <summary>
        /// The manager continues while not cancelled and either adding is open or tasks remain.
        /// Setting completed under the same lock stops RestartAdding from reopening adding
        /// afterwards.
        /// </summary>
        private bool HasMoreTasks()
        {
            lock (this.completedLock)
            {
                bool extraProjections = !this.cancelled && (!this.addingComplete || this.tasks.Count > 0);
                if (!extraProjections)
                {
                    this.completed = true;
                }
                return extraProjections;
            }
        }

        private void ManageThreads()
        {
            do
            {
                // After CompleteAdding, no further signal is guaranteed, so the manager polls
                // every 100 ms until the tasks are cleaned out.
                if (!this.addingComplete)
                {
                    this.newTaskEvent.WaitOne();
                }
                else
                {
                    Thread.Sleep(100);
                }
                ProjectionTask currTask = null;
                do
                {
                    this.CleanFinished();
                    currTask = this.GetNextTask();
                    if (currTask != null)
                    {
                        // Blocks until a slot is free. The wait consumes the auto-reset signal, so
                        // the slot stays taken until it is signaled again.
                        int index = WaitHandle.WaitAny(freeCPUevents);
                        currTask.FinishEvent = freeCPUevents[index];
                        currTask.StartNext();
                    }
                }
                while (!this.cancelled && currTask != null);
            }
            while (HasMoreTasks());

            Task.WaitAll(tasks.Select(x => x.Task).ToArray());
            CleanFinished();
        }

        /// <summary>
        /// Detaches the pool from the board data once by clearing its ProjectionTasks.
        /// </summary>
        private void ClearThisFromData()
        {
            if (!cancelled)
            {
                CompleteFullTasks(int.MaxValue);
            }
            if (boardData != null)
            {
                boardData.ProjectionTasks = null;
                boardData = null;
            }
        }
    }
}
