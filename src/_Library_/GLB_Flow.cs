/*
 * Packs queue messages as plain object arrays: GetObject returns {childQ, data} and PushObject
 * enqueues {sts, section, data}. Consumers unpack them by index and cast.
 */
using System;
using System.Collections.Concurrent;

namespace _Library_
{
    public class GLB_Flow
    {
        public static Object GetObject(ConcurrentQueue<object> childQ, params object[] data)
        {
            return new object[] { childQ, data };
        }

        /// <summary>
        /// 구조체를 삽입, {0-State, 1-Section, 2-Array}
        /// </summary>
        public static void PushObject(ConcurrentQueue<object> tgtQ, object sts, string section, params object[] data)
        {
            // A null queue is ignored without error.
            if (tgtQ == null) return;
            tgtQ.Enqueue(new object[] { sts, section, data });
        }
    }
}
