/*
 * Runs projection actions one at a time on a background Task, in a fixed order: full, top, front,
 * right, left, back. Each StartNext call takes the next non-null action and clears its slot so it
 * runs once. It then waits for the previous Task, replaces it with a fresh one and starts it. When
 * an action ends, DoProject sets FinishEvent, marks the object ready again and sets the shared
 * hasNewTask event so the waiting side can start more work. FinishEvent must be assigned before
 * the first start, since DoProject sets it unconditionally.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival
{
    internal class ProjectionTask : IDisposable
    {
        /// <summary>
        /// Shared event passed in by the constructor and set after every action, whether it
        /// succeeded or threw.
        /// </summary>
        private AutoResetEvent hasNewTask;
        private Action project;
        private Action fullProject, topProject, frontProject, rightProject, leftProject, backProject;

        /// <summary>
        /// Only stored and exposed here.
        /// </summary>
        public long Priority { get; private set; }
        public AutoResetEvent FinishEvent { get; set; }
        public Task Task { get; private set; }
        /// <summary>
        /// volatile because DoProject writes it on the Task's thread while other threads read
        /// ReadyToStart. StartNext clears it before checking for an action, so a call made when all
        /// six slots are empty leaves it false.
        /// </summary>
        private volatile bool readyToStart = true;

        public bool ReadyToStart
        {
            get { return readyToStart; }
        }

        private void DoProject()
        {
            try
            {
                project();
            }
            finally
            {
                FinishEvent.Set();
                readyToStart = true;
                hasNewTask.Set();
            }
        }
        /// <summary>
        /// The Task is created but not started; a null action means that view has nothing to run.
        /// </summary>
        public ProjectionTask(AutoResetEvent hasNewTask, Action fullProject, Action topProject, Action frontProject, Action rightProject, Action leftProject, Action backProject,
            long priority)
        {
            Priority = priority;
            this.hasNewTask = hasNewTask;
            this.fullProject = fullProject;
            this.topProject = topProject;
            this.frontProject = frontProject;
            this.rightProject = rightProject;
            this.leftProject = leftProject;
            this.backProject = backProject;
            Task = new Task(DoProject);
        }
        public void Dispose()
        {
            // Task is null after this, so StartNext must not be called on a disposed object.
            Task?.Dispose();
            Task = null;
        }
        public bool HasFullProject()
        {
            return fullProject != null;
        }

        public bool HasTopProject()
        {
            return topProject != null;
        }

        public bool HasFrontProject()
        {
            return frontProject != null;
        }

        public bool HasRightProject()
        {
            return rightProject != null;
        }

        public bool HasLeftProject()
        {
            return leftProject != null;
        }

        public bool HasBackProject()
        {
            return backProject != null;
        }

        public bool HasNextProject()
        {
            return HasFullProject() || HasTopProject() || HasFrontProject() || HasRightProject() || HasLeftProject() || HasBackProject();
        }

        /// <summary>
        /// Fixed order; the chosen slot is set to null so HasNextProject turns false once all six
        /// have been taken.
        /// </summary>
        private bool SetNextAction()
        {
            if(HasFullProject())
            {
                project = fullProject;
                fullProject = null;
                return true;
            }

            if(HasTopProject())
            {
                project = topProject;
                topProject = null;
                return true;
            }

            if(HasFrontProject())
            {
                project = frontProject;
                frontProject = null;
                return true;
            }

            if(HasRightProject())
            {
                project = rightProject;
                rightProject = null;
                return true;
            }

            if(HasLeftProject())
            {
                project = leftProject;
                leftProject = null;
                return true;
            }

            if(HasBackProject())
            {
                project = backProject;
                backProject = null;
                return true;
            }

            return false;
        }

        public bool StartNext()
        {
            readyToStart = false;
            if(!SetNextAction()) return false;

            // Only the first Task is still Created; later ones have run, and a Task cannot be
            // started twice, so it is awaited, disposed and replaced.
            if(Task.Status != TaskStatus.Created)
            {
                try
                {
                    // Blocks until the previous action's DoProject has finished.
                    Task.Wait();
                }
                catch(AggregateException)
                {
                    // The previous action's failure belongs to that action; the next one still runs.
                }
                Task.Dispose();
                Task = new Task(DoProject);
            }

            Task.Start();
            return true;
        }
    }
}
