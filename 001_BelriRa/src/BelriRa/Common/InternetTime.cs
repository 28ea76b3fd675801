/*
 * Fetches the current time from a time server over UDP port 123 and checks the local clock against
 * it. GetNetworkTime returns the server time as local time, or null on any failure. CheckTime uses
 * the local clock when that result is null, and throws only when the server answered and the two
 * clocks differ by ten minutes or more.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;

namespace BelriRa.Common
{
    public static class InternetTime
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTimeOffset? GetNetworkTime()
        {
            try
            {
                // One buffer serves as both request and reply, and only its first byte is set
                // before sending.
                byte[] array = new byte[48];
                array[0] = 27;
                IPEndPoint remoteEP = new IPEndPoint(Dns.GetHostEntry(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(162618)).AddressList[0], 123);
                using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                {
                    socket.Connect(remoteEP);
                    socket.ReceiveTimeout = 3000;
                    socket.Send(array);
                    socket.Receive(array);
                    socket.Close();
                }

                // Bytes 40-43 hold whole seconds since 1900 and bytes 44-47 the fraction of a
                // second, both in network byte order.
                ulong num = BitConverter.ToUInt32(array, 40);
                ulong value = BitConverter.ToUInt32(array, 44);
                num = SwapEndianness(num);
                value = SwapEndianness(value);
                // A fraction of 0x80000000 gives 2147483648 * 1000 / 4294967296 = 500 ms, which is
                // added to seconds * 1000.
                ulong num2 = num * 1000 + value * 1000 / 4294967296uL;
                DateTime dateTime = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds((long)num2);
                return dateTime.ToLocalTime();
            }
            catch
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static uint SwapEndianness(ulong a)
        {
            // Reverses the low four bytes, so 0x11223344 becomes 0x44332211, and drops any higher
            // bits.
            return (uint)(((a & 0xFF) << 24) + ((a & 0xFF00) << 8) + ((a & 0xFF0000) >> 8) + ((a & 0xFF000000u) >> 24));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsLocalTimeValid(DateTime netTime)
        {
            try
            {
                TimeSpan timeSpan = DateTime.Now - netTime;

                return Math.Abs(timeSpan.TotalMinutes) < 10.0;
            }
            catch
            {
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime CheckTime()
        {
            DateTimeOffset? networkTime = GetNetworkTime();

            DateTime dateTime = networkTime.HasValue ? networkTime.Value.DateTime : DateTime.UtcNow.ToLocalTime();

            if (networkTime.HasValue && !IsLocalTimeValid(dateTime)) throw new Exception(PAMPSLBLgyTTDNc4uTc.pNmpSKBMMaWj2IKBTh6.GjBT6aGO3jj(43110));

            return dateTime;
        }
    }
}
