using System;
using BLL;
using Xunit;

namespace Tests.BLL
{
    public class EnumTwinsTests
    {
        [Fact]
        public void Main_window_folder_names_parse_to_the_views_the_main_list_shows()
        {
            // The folder tree's node names (frmMain.Designer.cs) are parsed as frmMain.5.cs does,
            // and the main list switches on its own names for the same folders (frmMain.3.cs).
            var folders = new[]
            {
                ("DraftBox", EmListViewShow.DraftWait), ("DraftXSQ", EmListViewShow.DraftWaitLxs), ("DraftZJWJ", EmListViewShow.DraftWaitBian),
                ("SendBox", EmListViewShow.WaitForSend1), ("WaitForSend", EmListViewShow.WaitForSendIn),
                ("WaitForSendXSQ", EmListViewShow.WaitForSendInLxs), ("WaitForSendZJWJ", EmListViewShow.WaitForSendInBian),
                ("Sent", EmListViewShow.SentSuccess1), ("SentXSQ", EmListViewShow.SentSuccessInLxs), ("SentZJWJ", EmListViewShow.SentSuccessInBian),
                ("Reject", EmListViewShow.SendRejectXSQ1), ("RejectXSQ", EmListViewShow.SendRejectXSQIn), ("RejectZJWJ", EmListViewShow.SendRejectBian),
                ("Deleted", EmListViewShow.SendDeletedXSQ1), ("DeletedXSQ", EmListViewShow.SendDeletedXSQIn), ("DeletedZJWJ", EmListViewShow.SendDeletedBian),
                ("NoticeBox", EmListViewShow.NoticeBox1), ("DownloadNotice", EmListViewShow.NoticeBoxDownload),
                ("WaitForReplyNotice", EmListViewShow.NoticeBoxWaitForReply), ("DeletedNotice", EmListViewShow.NoticeBoxDeleted),
            };
            foreach (var (name, view) in folders)
                Assert.Equal(view, (EmListViewShow)Enum.Parse(typeof(EmListViewShow), name, true));
        }
    }
}
