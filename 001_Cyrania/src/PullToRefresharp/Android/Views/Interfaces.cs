/*
 * Declares the three refresh states, a view contract with an enable flag, current state,
 * RefreshActivated event and completion call, and a progress-indicator contract.
 */
using System;
using Android.Views;

namespace PullToRefresharp.Android.Views
{
	public enum PullToRefresharpRefreshState
	{
		PullToRefresh,
		ReleaseToRefresh,
		Refreshing
	}

	public interface IPullToRefresharpView
	{
		bool PullToRefreshEnabled { get; set; }
		PullToRefresharpRefreshState RefreshState { get; }

		event EventHandler RefreshActivated;
		
		void OnRefreshCompleted();
	}

	public interface IPullDownProgressIndicator
	{
		void SetProgress(float progress);
		void SetRefreshState(PullToRefresharpRefreshState state);
	}
}
