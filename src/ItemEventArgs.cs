/*
 * Event data that carries one item, which rd reads back.
 */
using System;

public sealed class ItemEventArgs<T> : EventArgs {
    private readonly T item;

    public ItemEventArgs(T item) {
        this.item = item;
    }

    public T rd() {
        return item;
    }
}
