#pragma warning disable 1591

namespace AsystentBazaDanych.Texts {
    using System;

    public abstract partial class Event {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ErrorNoEventForId(int id) {
            return global::System.String.Format(ResourceManager.GetString("ErrorNoEventForId"), id);
        }

        public static string ErrorEmptyEvent => ResourceManager.GetString("ErrorEmptyEvent");

        public static string ErrorAddingEvent => ResourceManager.GetString("ErrorAddingEvent");

        public static string ErrorDeletingEvent => ResourceManager.GetString("ErrorDeletingEvent");

        public static string ErrorEditingEvent => ResourceManager.GetString("ErrorEditingEvent");

        public static string ErrorFillingEventsForDay => ResourceManager.GetString("ErrorFillingEventsForDay");

        public static string QuestionRemoveEvent => ResourceManager.GetString("QuestionRemoveEvent");
    }
}
