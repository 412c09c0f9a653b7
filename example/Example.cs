/*
 * Fills a Fifo from a producer thread, then prints its count, one dequeued item and the count
 * after Clear.
 */
#:project ../src
namespace TalveTec {
	internal static class Example {
		private static void Main( string[] args ) {
			var fifo = new Fifo<string>();
			var producer = new Thread( () => { foreach ( var arg in args ) fifo.Enqueue( arg ); } );
			producer.Start();
			// Join makes sure every argument is enqueued before the count is read.
			producer.Join();
			Console.WriteLine( fifo.Count );

			try {
				Console.WriteLine( fifo.Dequeue() );
			}
			catch ( InvalidOperationException e ) {
				Console.WriteLine( e.Message );
			}
			fifo.Clear();
			Console.WriteLine( fifo.Count );
		}
	}
}
