/*
 * Error codes and a generic model for social lists. The model loads data and exposes row
 * controllers typed by TConfig, a loading flag and an error code. It raises DataFinishedLoading
 * when loading is done.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.Game.Social
{
	public enum SocialCollectionViewModelErrorCode
	{
		/// <summary>
		/// Success is 0, so a default-initialized error code reads as Success.
		/// </summary>
		Success = 0,
		PermissionFailure = 1,
		LoadFailure = 2,
		ConnectionFailure = 3
	}

	public interface ISocialCollectionViewModel<TConfig> : IDisposable
	{
		event Action DataFinishedLoading;

		IList<ISocialRowViewController<TConfig>> ElementViewControllers { get; }
		bool IsLoading { get; }
		SocialCollectionViewModelErrorCode LoadingDataErrorCode { get; }
		void LoadData ();
	}
}
