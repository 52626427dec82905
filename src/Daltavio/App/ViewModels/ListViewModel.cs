/*
 * Base for API-backed list pages: a subclass supplies FetchAsync to get the items and CreatePage
 * to build one item's page. LoadAsync fills Items from FetchAsync, and OpenCommand casts its
 * parameter to T and slides that page in on the main window as forward navigation.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Daltavio.App.Views;
using Eonevpn.Core.Utils;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Daltavio.App.ViewModels
{
    /// <summary>
    /// A page's list from the API: IsLoading while it loads, RefreshCommand reloads it and
    /// OpenCommand opens the chosen item's page.
    /// </summary>
    public abstract class ListViewModel<T> : ObservableObject
    {
        private List<T> _items;
        private bool _isLoading;

        public ICommand RefreshCommand { get; }
        public ICommand OpenCommand { get; }

        public List<T> Items
        {
            get => _items;
            set => SetProperty(ref _items, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        protected ListViewModel()
        {
            RefreshCommand = new RelayCommand(async _ => await LoadAsync());
            OpenCommand = new RelayCommand(async item =>
            {
                if (Application.Current.MainWindow is MainWindow mainWindow)
                {
                    // The command parameter must be a T, or the cast throws.
                    await mainWindow.NavigateToPage(CreatePage((T)item), false);
                }
            });
        }

        public async Task LoadAsync()
        {
            IsLoading = true;
            try
            {
                Items = await FetchAsync();
            }
            catch (Exception ex)
            {
                // A failing fetch is only logged and Items keeps its earlier value; since the
                // catch doesn't rethrow, the line below still clears IsLoading.
                LogManager.Instance.Log($"Error loading {typeof(T).Name} list: {ex.Message}");
            }
            IsLoading = false;
        }

        protected abstract Task<List<T>> FetchAsync();

        protected abstract UserControl CreatePage(T item);
    }
}
