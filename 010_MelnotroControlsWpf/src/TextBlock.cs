/*
 * Lets the Inlines of a WPF TextBlock be driven by a bindable ObservableCollection<Inline>.
 * Assigning InlineList subscribes to that collection's changes and copies all of its items into
 * Inlines. After that, Add notifications append to Inlines and Reset clears it; other actions are
 * not mirrored.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Melnotro.Controls.Wpf;

public class TextBlock : System.Windows.Controls.TextBlock
{
    public static readonly DependencyProperty InlineListProperty = DependencyProperty.Register(
        nameof(InlineList), 
        typeof(ObservableCollection<Inline>), 
        typeof(TextBlock), 
        new UIPropertyMetadata(null, OnPropertyChanged));

    static TextBlock()
    {
        FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(TextBlock), new FrameworkPropertyMetadata(typeof(TextBlock)));
    }

    public ObservableCollection<Inline> InlineList
    {
        get { return (ObservableCollection<Inline>)GetValue(InlineListProperty); }
        set { SetValue(InlineListProperty, value); }
    }

    private static void OnPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
        var textBlock = sender as TextBlock;
        if (textBlock == null)
            return;

        // If the new value is null, Inlines keep their current content.
        var collection = e.NewValue as ObservableCollection<Inline>;
        if(collection != null)
        {
            // Unsubscribing first keeps at most one subscription of this handler on the
            // collection.
            collection.CollectionChanged -= textBlock.InlineCollectionChanged;
            collection.CollectionChanged += textBlock.InlineCollectionChanged;

            textBlock.ProcessInlines(collection);
        }
    }

    private void ProcessInlines(ObservableCollection<Inline> inlines)
    {
        // Clears first, so that Inlines match the new collection in its order.
        this.Inlines.Clear();

        foreach (var inline in inlines)
        {
            this.Inlines.Add(inline);
        }
    }

    private void InlineCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        switch (e.Action)
        {
            case System.Collections.Specialized.NotifyCollectionChangedAction.Add:

                // Only the last item of an Add is taken, and it is appended at the end whatever
                // e.NewStartingIndex says.
                var index = e.NewItems.Count - 1;

                if (e.NewItems[index] is Inline item)
                {
                    this.Inlines.Add(item);
                }

                break;

            case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:

                this.Inlines.Clear();

                break;
        }
    }
}
