namespace Belsavel.OrderEntityComponentSystem
{
	/// <summary>
	/// One component of an entity, holding the message it reads and writes. The entity hands each
	/// component its message through Load.
	/// </summary>
	public abstract class S8Component<T> where T : new()
	{
		private T _dataSource = new T();

		public T DataSource
		{
			get { return _dataSource; }
		}

		public void Load(T dataSource)
		{
			SetDataSource(dataSource);
		}

		protected virtual void SetDataSource(T dataSource)
		{
			_dataSource = dataSource;
		}
	}
}
