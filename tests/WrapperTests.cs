/*
 * Calls r101l_api functions directly, with no window. Replies arrive through the callback given to
 * sdk_init, which queues them. Next takes one reply, waiting up to 5 s, and Read decodes its data
 * as a struct. Each test opens a link with Open and checks the replies' error codes and data in
 * the order the calls were made.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.InteropServices;
using UHFReader;
using Xunit;

namespace R101_UHFDemo.Tests
{
    /// <summary>The wrapper's calls that no window makes, through r101l_api.</summary>
    public class WrapperTests
    {
        /// <summary>
        /// One callback call: the command code, the canId argument, the error code and a copy of
        /// the data.
        /// </summary>
        private class Reply
        {
            public byte Cmd;
            public int Address, Err;
            public byte[] Data;
        }

        private static readonly BlockingCollection<Reply> replies = new BlockingCollection<Reply>();
        /// <summary>
        /// A static field keeps the delegate given to the library reachable, so it is not collected
        /// while the library can still call it.
        /// </summary>
        private static readonly r101l_api.CallbackDelegate callback = (fd, canId, cmd, err, len, data) =>
        {
            var bytes = new byte[len];
            // Copies len bytes out of the native buffer at once, so each queued reply owns its
            // data.
            Marshal.Copy(data, bytes, 0, len);
            replies.Add(new Reply { Cmd = cmd, Address = canId, Err = err, Data = bytes });
        };

        private static Reply Next()
        {
            Reply reply;
            Assert.True(replies.TryTake(out reply, 5000), "no reply");
            return reply;
        }

        private static T Read<T>(byte cmd)
        {
            Reply reply = Next();
            Assert.Equal(cmd, reply.Cmd);
            // PtrToStructure reads from a pointer, so the bytes go to unmanaged memory first,
            // which is freed after decoding.
            IntPtr copy = Marshal.AllocHGlobal(reply.Data.Length);
            Marshal.Copy(reply.Data, 0, copy, reply.Data.Length);
            T value = (T)Marshal.PtrToStructure(copy, typeof(T));
            Marshal.FreeHGlobal(copy);
            return value;
        }

        private static int Open(Reader reader)
        {
            // The queue is static and shared by all tests, so replies left over from an earlier
            // test are drained first.
            while (replies.TryTake(out _)) { }
            r101l_api.sdk_init(0, callback);
            int fd = r101l_api.openNetPort("127.0.0.1", reader.Port, new int[1], 0);
            // A handle of 0 or more means success; the call returns -1 when nothing listens, as
            // the refusal test shows.
            Assert.True(fd >= 0);
            return fd;
        }

        [Fact]
        public void BasicParameterCallsChangeTheReader()
        {
            using (var reader = new Reader())
            {
                int fd = Open(reader);
                Assert.Equal(0, r101l_api.setPower(fd, 20, 0));
                Assert.Equal(0, r101l_api.setRegion(fd, 2, 0));
                Assert.Equal(0, r101l_api.setWorkMode(fd, 0, 0));
                Assert.Equal(0, r101l_api.setBaudRate(fd, 2, 0));
                // Each set call returns 0 at once and also sends one reply, and all four replies
                // carry error 0.
                Assert.All(Enumerable.Range(0, 4).Select(i => Next()), r => Assert.Equal(0, r.Err));
                r101l_api.getBasicParam(fd, 0);
                var basic = Read<tagReaderBasicParam>(Cmd.GET_BASICPARAM_CMD);
                // Power, Region, WorkMode and BaudRate read back as the values just set: 20, 2, 0,
                // 2.
                Assert.Equal(new byte[] { 20, 2, 0, 2 }, new[] { basic.Power, basic.Region, basic.WorkMode, basic.BaudRate });

                r101l_api.setAddress(fd, 5, 0);
                Assert.Equal(0, Next().Err);
                r101l_api.getBasicParam(fd, 5);
                // After setAddress to 5, a request sent to address 5 reports ReaderAddress 5.
                Assert.Equal(5, Read<tagReaderBasicParam>(Cmd.GET_BASICPARAM_CMD).ReaderAddress);
                r101l_api.closeNetPort(fd);
            }
        }

        [Fact]
        public void BlockWriteAndEraseChangeTagMemory()
        {
            using (var reader = new Reader())
            {
                int fd = Open(reader);
                var password = new byte[4];
                r101l_api.blockWriteTagData(fd, 0, null, password, 3, 0, 4, new byte[] { 1, 2, 3, 4 }, 0);
                Assert.Equal(0, Next().Err);
                r101l_api.blockEraseTagData(fd, 0, null, password, 3, 0, 2, 0);
                Assert.Equal(0, Next().Err);
                r101l_api.readTagData(fd, 0, null, password, 3, 0, 4, 0);
                Reply read = Next();
                Assert.Equal(Cmd.READ_TAG_CMD, read.Cmd);
                // Writing 1, 2, 3, 4 from 0 and then erasing 2 from 0 reads back as 0, 0, 3, 4.
                Assert.Equal(new byte[] { 0, 0, 3, 4 }, read.Data);
                r101l_api.closeNetPort(fd);
            }
        }

        [Fact]
        public void WrongValuesAndClosedLinksAreRefused()
        {
            Assert.Equal(-1, r101l_api.openNetPort("127.0.0.1", Reader.FreePort(), new int[1], 0));
            using (var reader = new Reader())
            {
                int fd = Open(reader);
                r101l_api.setPower(fd, 40, 0);
                // Refused calls still reply, each with its own error code; a power of 40 gives 7.
                Assert.Equal(7, Next().Err);
                var epc = new byte[] { 0xE2, 0x00 };
                r101l_api.blockWriteTagData(fd, epc.Length, epc, new byte[4], 3, 0, 2, new byte[2], 0);
                Assert.Equal(2, Next().Err);
                r101l_api.readTagData(fd, 0, null, new byte[4], 3, 62, 4, 0);
                Assert.Equal(8, Next().Err);
                r101l_api.lockTag(fd, 0, null, new byte[] { 1, 2, 3, 4 }, 13, 0);
                Assert.Equal(9, Next().Err);
                r101l_api.killTag(fd, 0, null, new byte[4], 0);
                Assert.Equal(10, Next().Err);
                r101l_api.closeNetPort(fd);
                // After closeNetPort the handle is refused.
                Assert.NotEqual(0, r101l_api.getReaderVersion(fd, 0));
            }
        }
    }
}
