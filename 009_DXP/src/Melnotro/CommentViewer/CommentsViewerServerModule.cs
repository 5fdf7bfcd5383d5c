/*
 * Server module that owns the comments viewer panel and routes host notifications to it. The
 * constructor stores the UI mode and then builds and registers the "Comments" view. That is the
 * only place commentViewer is assigned, so every handler checks it for null.
 * ReceiveNotificationImpl dispatches on notification type and code. System codes 24 and 25 load or
 * unload comments without further checks. Document and comment notifications are acted on only
 * when a server manager with user info exists. Adding or selecting a thread also opens the panel
 * through the ShowCommentsPanel command.
 */
using System;
using System.Runtime.InteropServices;
using DXP;
using Melnotro.CommentsPanel.Contracts;
using Data = Melnotro.CommentsPanel.Contracts.Data;

namespace Melnotro.CommentViewer
{
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class CommentsViewerServerModule : DXP.ServerModule
    {
        /// <summary>
        /// Stays null unless CreateServerViewImpl built the "Comments" view, which needs the
        /// product to support the panel feature.
        /// </summary>
        private CommentsViewer commentViewer = null;
        /// <summary>
        /// Passed by ref to Command_ShowCommentsPanel, which never reads its parameters.
        /// </summary>
        private string emptyRefString = String.Empty;
        private UiMode uiMode = UiMode.MelnotroDesigner;

        /// <summary>
        /// Receives the error text that UpdateThread writes through its out parameter.
        /// </summary>
        string errorMsg;
        public CommentsViewerServerModule(DXP.IClient clientIntf, string serverName, UiMode uiMode)
            : base(clientIntf, serverName)
        {
            // Must be set before CreateServerViews, because CreateServerViewImpl hands uiMode to
            // the new CommentsViewer.
            this.uiMode = uiMode;
            CreateServerViews();
        }

        /// <summary>
        /// Each matching branch returns at once, so a type and code pair runs at most one handler,
        /// and unmatched pairs are ignored.
        /// </summary>
        protected override void ReceiveNotificationImpl(DXP.INotification argNotification)
        {
            if (argNotification == null)
            {
                return;
            }


            string type = argNotification.GetNotificationType();
            int Code = argNotification.GetNotificationCode();
            
            
            // The two system codes are checked before the server manager and user lookups, so
            // loading and unloading happen even when no user info is available.
            if( (type == "melnotro.dxp.system") && (Code == 24) ) {
               if( commentViewer != null ) {
               commentViewer.LoadComments();
               }
    
              return;
            }
            if( (type == "melnotro.dxp.system") && (Code == 25) ) {
               if( commentViewer != null ) {
                  commentViewer.UnloadComments();
               }
    
              return;
            }

            // Every branch below is skipped silently when there is no server manager or no user
            // info.
            DXP.IEDMS_DXPServerManager serverManager = Utils.GetDXPServerManager();
            if (serverManager == null)
                return;

            if (serverManager.GetUserInfo() == null)
                return;

            // A project activating or a document opening reloads comments; a project closing
            // unloads them.
            if ((type == "melnotro.dxp.document") && (Code == NotificationCode.DocumentNotificationCode.DocumentProjectActivating || Code == NotificationCode.DocumentNotificationCode.DocumentOpening))
            {
                if (commentViewer != null)
                {
                    commentViewer.LoadComments();
                }
                return;
            }
            if (type == "melnotro.dxp.document" && Code == NotificationCode.DocumentNotificationCode.ProjectClosing)
            {
                if (commentViewer != null)
                {
                    commentViewer.UnloadComments();
                }
                return;
            }

            // A closing document is closed in the panel; an activating one switches the panel to
            // the focused document, doing nothing if no document has focus.
            if ( (type == "melnotro.dxp.document") && (Code == NotificationCode.DocumentNotificationCode.DocumentClosing)) {
                if( commentViewer != null ) {
                    commentViewer.CommentPanel.CloseDocument();
                }
    
                return;
            }

            if ( (type == "melnotro.dxp.document") && (Code == NotificationCode.DocumentNotificationCode.DocumentActivating)) {
                string docName = Utils.GetFocusedDocument();
                if( docName != null ) {
                   if( commentViewer != null ) {
                      commentViewer.CommentPanel.SetActiveDocument(docName);
                   }
                
                }
                return;
            }
            // Code 3 creates a new thread from the notification data and shows the panel.
            if (type == "melnotro.dxp.comments" && Code == 3)
            {
                AddThreadRequest(argNotification);
                return;
            }
            // update thread
            if (type == "melnotro.dxp.comments" && Code == 4)
            {
                // The holder's GUID and data go to the comment service. A CommentThreadChanged
                // push with an empty Comment is sent even when no service was found.
                DXP.IEDMS_CommentThreadHolder threadHod = (DXP.IEDMS_CommentThreadHolder)(argNotification.GetNotificationData());
                string threadID = threadHod.GetCommentThreadGUID();    
                string threadData = threadHod.GetCommentThreadData();    
                DXP.IEDMS_CommentsService commentService = Utils.GetCommentService();
                if (commentService != null)
                {
                    commentService.UpdateThread(threadID, threadData, out errorMsg);
                }
                Utils.SendPushNotification("CommentThreadChanged", new Data.Comment());
                return;
            }
    
            // select comment thread
            if (type == "melnotro.dxp.comments" && Code == 2)
            {
                // A non-null holder selects a thread identified only by its GUID and opens the
                // panel. A null holder clears the selection, but only if a thread is active.
                DXP.IEDMS_CommentThreadHolder threadHod = (DXP.IEDMS_CommentThreadHolder)(argNotification.GetNotificationData());
                if (threadHod != null)
                {
                    Data.CommentThread selectedThread = new Data.CommentThread();
                    selectedThread.SetGuid(threadHod.GetCommentThreadGUID());
                    if( commentViewer != null ) {
                      commentViewer.CommentPanel.SelectCommentThread(selectedThread);
                    }
                 
                    // Show the comments panel.
                    Command_ShowCommentsPanel(null, ref emptyRefString);
                }
                else 
                {
                    if (commentViewer != null && commentViewer.CommentPanel.HasActiveThread()) 
                    {
                        commentViewer.CommentPanel.DeselectCommentThreads();
                    }
                }
                return;

            }
            if (type == "melnotro.dxp.comments" && Code == 6)
            {
                // For code 6, the holder's data is parsed into pushed comment data.
                DXP.IEDMS_CommentThreadHolder threadHod = (DXP.IEDMS_CommentThreadHolder)(argNotification.GetNotificationData());
                string connection = threadHod.GetCommentThreadData();    
                CommentData commentData = Utils.GetPushNotification(connection);
                DXP.IDXPProject focusedProject = Utils.GetFocusedProject();
                // Pushes are dropped when no project has focus or when they belong to another
                // project; for example, a push for project A arrives while project B is focused
                // and is ignored.
                if( focusedProject == null ) {
                    return;
                }
                if (commentData.Data.ProjectGUID != focusedProject.DM_ManagedProjectGUID())
                {
                  return;      
                }
                Data.Comment comment = commentData.Data.GetComment();
               // The action string selects the panel update. Unknown actions change nothing in the
               // panel.
               switch (commentData.Action)
                {
                      case "CommentChanged":
                          {
                               if( commentViewer != null ) {
                                  commentViewer.CommentPanel.ModifyComment(comment);
                               }
                            } break;
                      case "CommentDeleted":
                          {
                               if( commentViewer != null ) {
                                  commentViewer.CommentPanel.DeleteComment(comment);
                               }
                          } break;
                      case "CommentAdded":
                          {
                               if( commentViewer != null ) {
                                   commentViewer.CommentPanel.AddComment(comment, commentData.Data.GetThread(), commentData.Data.GetGroup());
                               }
                            } break;
                      case "CommentThreadChanged":
                          {
                              if( commentViewer != null ) {
                                 commentViewer.CommentPanel.ModifyCommentThreadStatus(commentData.Data.GetThread());
                              }
                          } break;
                      default:
                         {
                         } break;
                }
                // Sent after every push that passed the project check, including unknown actions.
                Utils.SendThreadNotification(default(Data.CommentThread), CommentsNotificationCode.ThreadsLoaded);
                return;
            }
        }

        protected override DXP.IServerView CreateServerViewImpl( string argName )
        {
            // Only the "Comments" name yields a view, and only when the product supports the panel
            // feature; otherwise null is returned. Each successful call replaces commentViewer
            // with a new instance.
            if ("Comments" == argName)
            {
                if (DXP.IClientHelper.ProductInfo(DXP.GlobalVars.Client).SupportsUIFeature("Panel_Comments", true))
                {
                    commentViewer = new CommentsViewer(uiMode);
                    return new CommentsView(commentViewer, argName, "Comments");
                }
            }
            return null;
        }

        protected override DXP.IServerDocument NewDocumentInstance(string argKind, string argFileName)
        {
            // Every document kind and file name gets a CommentsDocument owned by this module.
            return new CommentsDocument(this, argKind, argFileName);
        }

        protected override void InitializeCommands()
        {
            // Exposes Command_ShowCommentsPanel to the host under the name "ShowCommentsPanel".
            CommandLauncher.RegisterCommand("ShowCommentsPanel", new DXP.CommandProc(Command_ShowCommentsPanel), null);
        }

        /// <summary>
        /// Builds a new thread: a comment authored by the current user, a thread holding the
        /// notification's data and the local time, and a group whose identifier comes from that
        /// data. The group's document name is derived from the identifier plus the data. The panel
        /// is shown even when there is no viewer to add the thread to.
        /// </summary>
        private void AddThreadRequest( DXP.INotification argNotification )       
        {
            DXP.IEDMS_CommentThreadHolder addThread = (DXP.IEDMS_CommentThreadHolder)(argNotification.GetNotificationData());
            Data.Comment comment = new Data.Comment();
            comment.Author = Utils.CurrentUser();
            
            Data.CommentThread newThread = new Data.CommentThread();
            newThread.Data = addThread.GetCommentThreadData();
            newThread.Date = DateTime.Now;
            
            Data.CommentThreadGroup group = new Data.CommentThreadGroup();
            string threadData = newThread.Data;

            string threadId = Utils.GetIdentifier(threadData);
            group.Identifier = threadId;
            group.DocumentName = Utils.GetDocumentName( group.Identifier, threadData );


            if( commentViewer != null ) {
                commentViewer.CommentPanel.AddCommentThread(comment, newThread, group);
            }

            Command_ShowCommentsPanel(null, ref this.emptyRefString);
        }

        private void CreateServerViews()
        {
            // The view is registered with both this module and the client. When the feature is
            // unsupported the view is null and nothing is registered.
            DXP.IServerView view = CreateServerViewImpl("Comments");
            if (view != null)
            {
                AddServerView(view);
                DXP.GlobalVars.Client.AddServerView(view);
            }
        }

        /// <summary>
        /// Both arguments are ignored. The panel is only switched on when hidden, so repeated calls
        /// have no further effect.
        /// </summary>
        void Command_ShowCommentsPanel(DXP.IServerDocumentView argView, ref string argParameters)
        {
            DXP.IGUIManager iGUIMgr = DXP.IClientHelper.GetGUIManager(DXP.GlobalVars.Client);
            if (iGUIMgr == null)
                return;

            if (!iGUIMgr.IsPanelVisibleInCurrentForm("Comments"))
                iGUIMgr.SetPanelVisibleInCurrentForm("Comments", true);
        }
    }
}
