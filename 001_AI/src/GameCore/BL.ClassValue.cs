namespace GameCore
{
	public partial class BL
	{
		/// <summary>A value of the battle and its revision, which counts the times it was set.</summary>
		public class ClassValue<T>
		{
			private T current;

			public ClassValue(T value)
			{
				current = value;
			}

			public int revision { get; private set; }

			public T value
			{
				get { return current; }
				set
				{
					current = value;
					revision++;
				}
			}
		}
	}
}
