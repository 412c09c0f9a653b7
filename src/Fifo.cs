/*
 * Guards a generic queue with a reader-writer lock so threads can share it: Count takes the shared
 * read lock, while Clear, Enqueue and Dequeue take the exclusive write lock.
 */
using System.Collections.Generic;
using System.Threading;

namespace TalveTec {
	internal sealed class Fifo<T> {
		private readonly ReaderWriterLockSlim _lock;
		private readonly Queue<T> _fifo;

		internal Fifo() {
			this._fifo = new Queue<T>( 25 );
			this._lock = new ReaderWriterLockSlim();
		}

		public int Count {
			get {
				this._lock.EnterReadLock();

				try {
					return this._fifo.Count;
				}
				finally {
					this._lock.ExitReadLock();
				}
			}
		}

		public void Clear() {
			this._lock.EnterWriteLock();

			try {
				this._fifo.Clear();
			}
			finally {
				this._lock.ExitWriteLock();
			}
		}

		public void Enqueue( T item ) {
			this._lock.EnterWriteLock();

			try {
				this._fifo.Enqueue( item );
			}
			finally {
				this._lock.ExitWriteLock();
			}
		}

		public T Dequeue() {
			this._lock.EnterWriteLock();

			try {
				// On an empty queue this throws InvalidOperationException; the finally block still
				// releases the write lock.
				return this._fifo.Dequeue();
			}
			finally {
				this._lock.ExitWriteLock();
			}
		}
	}
}
