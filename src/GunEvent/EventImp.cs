/*
 * Dispatches named messages to their handlers. Each message string maps to one multicast delegate
 * that every registered handler joins.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GunEvent
{
    public class EventImp : EventInterface
    {
        private Dictionary<string, EventProcess> mContainer = new Dictionary<string, EventProcess>();

        public void RegisterEventProcess(string msg, EventProcess func)
        {
            if (!mContainer.ContainsKey(msg))
            {
                // The key gets a null entry first, and adding a handler to null yields that
                // handler alone.
                mContainer.Add(msg, null);
            }
            mContainer[msg] += func;
        }

        public void UnRegisterEventProcess(string msg, EventProcess func)
        {
            if (!mContainer.ContainsKey(msg))
            {
                return;
            }
            mContainer[msg] -= func;
            // The key is dropped once its last handler leaves, so TriggerEvent never calls a null
            // delegate.
            if (mContainer[msg] == null)
            {
                mContainer.Remove(msg);
            }
        }

        /// <summary>
        /// Messages with no handlers are ignored, and a handler registered twice runs twice.
        /// </summary>
        public void TriggerEvent(string msg, object obj)
        {
            if (!mContainer.ContainsKey(msg))
            {
                return;
            }
            mContainer[msg](obj);
        }
    }

}
