/*
 * Checks that Fifo keeps order across threads, throws when empty, counts parallel enqueues and
 * empties on Clear.
 */
using System;
using System.Threading.Tasks;
using Xunit;

namespace TalveTec {
	public class FifoTests {
		[Fact]
		public async Task HandsItemsOnInOrder() {
			var fifo = new Fifo<int>();
			await Task.Run( () => { fifo.Enqueue( 1 ); fifo.Enqueue( 2 ); } );
			Assert.Equal( 1, fifo.Dequeue() );
			Assert.Equal( 2, fifo.Dequeue() );
			// Both items were already taken, so this Dequeue finds the queue empty.
			Assert.Throws<InvalidOperationException>( () => fifo.Dequeue() );
			fifo.Enqueue( 3 );
			Assert.Equal( 3, fifo.Dequeue() );
		}

		[Fact]
		public void CountsItemsFromManyThreads() {
			var fifo = new Fifo<int>();
			// 1000 concurrent enqueues; any lost update would leave Count below 1000.
			Parallel.For( 0, 1000, i => fifo.Enqueue( i ) );
			Assert.Equal( 1000, fifo.Count );
		}

		[Fact]
		public void ClearDropsAllItems() {
			var fifo = new Fifo<int>();
			fifo.Enqueue( 1 );
			fifo.Clear();
			Assert.Equal( 0, fifo.Count );
		}
	}
}
