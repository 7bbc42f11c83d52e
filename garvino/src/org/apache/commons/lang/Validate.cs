/*
 * Static argument checks that throw java.lang.IllegalArgumentException when a condition fails and
 * return nothing otherwise. Each check comes in two forms: one with a built-in message and one
 * that takes the caller's message. The element-checking forms with built-in messages also report
 * the index of the first failing element. Those element checks call notNull on the container
 * first, while notEmpty instead treats a null container as empty.
 */
using System;

namespace org.apache.commons.lang
{

  /// <summary>
 /// Provides validation methods for method arguments.
 /// All methods throw an <code>IllegalArgumentException</code> if the validation fails.
 /// </summary>
public class Validate : java.lang.Object {
    /// <summary>
  /// Validate that the specified argument is not null; 
  /// otherwise throwing an exception.
  /// </summary>
  /// <param name="object">the object to check, not null</param>
  /// <exception cref="java.lang.IllegalArgumentException">if the object is null</exception>
    public static void notNull(object @object) {
      // Only null fails this check; empty strings, collections and arrays pass.
      if (@object == null)
      {
        throw new java.lang.IllegalArgumentException("The validated object is null");
      }
    }

    /// <summary>
    /// The constructor is public, even though every check is static and uses no instance state.
    /// </summary>
    public Validate() {
    }

    /// <summary>
    /// index counts elements from 0 in iteration order, so the message names the first element that
    /// is not of clazz. clazz.isInstance returns false for null, so a null element also fails this
    /// check.
    /// </summary>
    public static void allElementsOfType(java.util.Collection collection, java.lang.Class clazz) {
      notNull(collection);
      notNull(clazz);
      int index = 0;
      java.util.Iterator iterator = collection.iterator();
      while (iterator.hasNext()) {
        if (!clazz.isInstance(iterator.next())) {
          throw new java.lang.IllegalArgumentException(new java.lang.StringBuffer("The validated collection contains an element not of type ").append(clazz.getName()).append(" at index: ").append(index).toString());
        }
        index++;
      }
    }

    /// <summary>
    /// Same check, but the caller's message is thrown unchanged and no index is tracked.
    /// </summary>
    public static void allElementsOfType(java.util.Collection collection, java.lang.Class clazz, string message) {
      notNull(collection);
      notNull(clazz);
      java.util.Iterator iterator = collection.iterator();
      while (iterator.hasNext()) {
        if (!clazz.isInstance(iterator.next())) {
          throw new java.lang.IllegalArgumentException(message);
        }
      }
    }

    public static void isTrue(bool expression) {
      if (!expression) {
        throw new java.lang.IllegalArgumentException("The validated expression is false");
      }
    }

    public static void isTrue(bool expression, string message) {
      if (!expression) {
        throw new java.lang.IllegalArgumentException(message);
      }
    }

    /// <summary>
    /// The value is appended to the message only when the check fails, so nothing is built on
    /// success. A null message becomes the text null through String.valueOf. For example, the
    /// message "size: " with the value 3 gives "size: 3".
    /// </summary>
    public static void isTrue(bool expression, string message, double value) {
      if (!expression) {
        throw new java.lang.IllegalArgumentException(new java.lang.StringBuffer(java.lang.String.valueOf((object)message)).append(value).toString());
      }
    }

    public static void isTrue(bool expression, string message, long value) {
      if (!expression) {
        throw new java.lang.IllegalArgumentException(new java.lang.StringBuffer(java.lang.String.valueOf((object)message)).append(value).toString());
      }
    }

    public static void isTrue(bool expression, string message, object value) {
      if (!expression) {
        throw new java.lang.IllegalArgumentException(new java.lang.StringBuffer(java.lang.String.valueOf((object)message)).append(value).toString());
      }
    }

    /// <summary>
    /// Stops at the first null and reports its position in iteration order. An empty collection
    /// passes.
    /// </summary>
    public static void noNullElements(java.util.Collection collection) {
      notNull(collection);
      int index = 0;
      java.util.Iterator iterator = collection.iterator();
      while (iterator.hasNext()) {
        if (iterator.next() == null) {
          throw new java.lang.IllegalArgumentException(new java.lang.StringBuffer("The validated collection contains null element at index: ").append(index).toString());
        }
        index++;
      }
    }

    public static void noNullElements(java.util.Collection collection, string message) {
      notNull(collection);
      java.util.Iterator iterator = collection.iterator();
      while (iterator.hasNext()) {
        if (iterator.next() == null) {
          throw new java.lang.IllegalArgumentException(message);
        }
      }
    }

    /// <summary>
    /// The index comes straight from the loop counter, so the reported position of the first null
    /// is exact.
    /// </summary>
    public static void noNullElements(object[] array) {
      notNull(array);
      for (int index = 0; index < array.Length; index++) {
        if (array[index] == null) {
          throw new java.lang.IllegalArgumentException(new java.lang.StringBuffer("The validated array contains null element at index: ").append(index).toString());
        }
      }
    }

    public static void noNullElements(object[] array, string message) {
      notNull(array);
      for (int index = 0; index < array.Length; index++) {
        if (array[index] == null) {
          throw new java.lang.IllegalArgumentException(message);
        }
      }
    }

    /// <summary>
    /// Fails on null or zero length. A string made only of spaces passes.
    /// </summary>
    public static void notEmpty(string @string) {
      if (@string == null || java.lang.String.instancehelper_length(@string) == 0) {
        throw new java.lang.IllegalArgumentException("The validated string is empty");
      }
    }

    public static void notEmpty(string @string, string message) {
      if (@string == null || java.lang.String.instancehelper_length(@string) == 0) {
        throw new java.lang.IllegalArgumentException(message);
      }
    }

    /// <summary>
    /// Null counts as empty here, so no separate notNull call is needed. The map and array forms
    /// below follow the same rule.
    /// </summary>
    public static void notEmpty(java.util.Collection collection) {
      if (collection == null || collection.size() == 0) {
        throw new java.lang.IllegalArgumentException("The validated collection is empty");
      }
    }

    public static void notEmpty(java.util.Collection collection, string message) {
      if (collection == null || collection.size() == 0) {
        throw new java.lang.IllegalArgumentException(message);
      }
    }

    public static void notEmpty(java.util.Map map) {
      if (map == null || map.size() == 0) {
        throw new java.lang.IllegalArgumentException("The validated map is empty");
      }
    }

    public static void notEmpty(java.util.Map map, string message) {
      if (map == null || map.size() == 0) {
        throw new java.lang.IllegalArgumentException(message);
      }
    }

    public static void notEmpty(object[] array) {
      if (array == null || array.Length == 0) {
        throw new java.lang.IllegalArgumentException("The validated array is empty");
      }
    }

    public static void notEmpty(object[] array, string message) {
      if (array == null || array.Length == 0) {
        throw new java.lang.IllegalArgumentException(message);
      }
    }

    /// <summary>
    /// Same null test as notNull(object) above, but the caller's message is thrown as given.
    /// </summary>
    public static void notNull(object @object, string message) {
      if (@object == null) {
        throw new java.lang.IllegalArgumentException(message);
      }
    }
}

}
