/*
 * Implements a lock-free FIFO queue as a singly linked list that always starts with a dummy node.
 * push links new nodes after _tail and pop advances _head, each retrying with
 * Interlocked.CompareExchange until its swap wins. The item in _head is never returned; the node
 * after it holds the oldest value. When _tail falls behind the real last node, whichever push or
 * pop notices it moves it forward.
 */
using System.Threading;
namespace Net
{
    public class LinkedQueue<T>
    {
        node<T> _head;
        node<T> _tail;
        public LinkedQueue()
        {
            // The dummy node means an empty queue is one whose _head.next is null, so push and pop
            // never have to handle a null head or tail.
            _head = new node<T>(default(T), null);
            _tail = _head;
        }
        public bool IsEmpty
        {
            get { return _head.next == null; }
        }

        public void push(T item)
        {
            node<T> newnode = new node<T>(item, null);
            while (true)
            {
                node<T> last = _tail;
                node<T> next = last.next;
                // Re-reading _tail confirms that last and next were read from the same tail; if
                // another thread moved it in between, the loop starts over.
                if (last == _tail)
                {
                    //last还是尾节点  
                    if (next == null)
                    {
                        if (Interlocked.CompareExchange(ref last.next, newnode, next) == next)
                        {
                            //Atomically sets a reference to T to the given value if the current value == the comparand (next). 
                            //last.next替换为newnode，n并返回last.next的当前值，用next进行比较
                            Interlocked.CompareExchange(ref _tail, newnode, last);
                            return;
                        }
                        continue;
                    }
                    else
                    {
                        // Another push linked its node but has not moved _tail yet: help it forward.
                        Interlocked.CompareExchange(ref _tail, next, last);
                        continue;
                    }
                }



            }
        }

        public bool pop(out T result)
        {
            while (true)
            {
                node<T> first = _head;
                node<T> last = _tail;
                node<T> next = first.next;

                if (first == _head)
                {
                    if (next == null)
                    {
                        result = default(T);
                        return false;
                    }

                    // Head equal to tail while next exists means _tail lags behind a node that was
                    // just linked. It is advanced first so that a pop cannot leave _tail pointing
                    // at a node removed from the list.
                    if (first == last)
                    {
                        Interlocked.CompareExchange(ref _tail, next, last);
                        continue;
                    }
                    else
                    {
                        // The item is read before the swap because, once the swap wins, next
                        // becomes the new dummy and another pop may move past it. If the swap
                        // loses, the value is discarded and the loop retries.
                        result = next.item;
                        if (Interlocked.CompareExchange(ref _head, next, first) == first)
                        {
                            break;
                        }
                        continue;
                    }
                }

            }
            return true;
        }
        class node<K>
        {
            internal K item;
            internal node<K> next;
            public node(K _item, node<K> _next)
            {
                item = _item;
                next = _next;
            }

        }
    }
}
