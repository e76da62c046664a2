/*
 * Callback delegate types: one receives a CEvent payload and one takes no arguments.
 */
using UnityEngine;

public delegate void DataEventHandlerFunction(CEvent e);
public delegate void EventHandlerFunction();
