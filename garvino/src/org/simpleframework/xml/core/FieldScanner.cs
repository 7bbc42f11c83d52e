/*
 * Collects every declared field that carries one of seven Simple XML annotations, for a class and
 * each class its Hierarchy yields, as FieldContact entries in this ContactList. The constructor
 * builds the Hierarchy and scans at once, so the list is complete when construction returns.
 * Scanning goes class by class, then field by field, then annotation by annotation. Each matching
 * pair is made accessible and added.
 */
using System;
using IKVM.Attributes;
using org.simpleframework.xml.core;
using java.util;
using java.lang.annotation;
using java.lang.reflect;
namespace org.simpleframework.xml.core
{
[Modifiers(Modifiers.Super)]
internal sealed class FieldScanner : ContactList
{
	private org.simpleframework.xml.core.Hierarchy hierarchy;

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[LineNumberTable(new byte[] {8, 104, 108, 103})]
public FieldScanner(java.lang.Class type)
	{
		this.hierarchy = new Hierarchy(type);
		this.scan(type);
	}

	[LineNumberTable(new byte[] {24, 127, 4, 138})]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void scan(java.lang.Class type) {

        // Classes are visited in the order the Hierarchy iterator returns them, and the contacts
        // are added in that same order.
        java.util.Iterator iterator = hierarchy.iterator();
       
        
        while (true) {
    		if (!iterator.hasNext()) {
    			break;
    		}
    
    		java.lang.Class  declaring = (java.lang.Class)iterator.next();

            scan(type, declaring);
        }
    }
    
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] {39, 135, 106, 41, 166})]
    private void scan(java.lang.Class type, java.lang.Class  declaring)
	{
		// getDeclaredFields returns fields of any visibility that this class itself declares, so
		// inherited fields are picked up only if their declaring class is among those the
		// hierarchy yields.
		java.lang.reflect.Field[] fields = declaring.getDeclaredFields();
		int index = 0;
		while (true)
		{
			if (index >= fields.Length)
			{
				break;
			}
			this.scan(fields[index]);
			index++;
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] {55, 135, 106, 42, 166})]
        public void scan(java.lang.reflect.Field field)
	{
		java.lang.annotation.Annotation[] annotations = field.getDeclaredAnnotations();
		int index = 0;
		while (true)
		{
			if (index >= annotations.Length)
			{
				break;
			}
			this.scan(field, annotations[index]);
			index++;
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] {72, 107, 136, 107, 136, 107, 136, 107, 136, 107, 136, 107, 136, 107, 136})]
        public void scan(java.lang.reflect.Field field, java.lang.annotation.Annotation annotation)
	{
        // Each test is separate, not else-if, so a field with two supported annotations, such as
        // Element and Version, yields two contacts. Fields with none of these annotations are
        // skipped.
        if (annotation is org.simpleframework.xml.Attribute) {
			this.process(field, annotation);
		}
		if (annotation is org.simpleframework.xml.ElementList)
		{
			this.process(field, annotation);
		}
		if (annotation is org.simpleframework.xml.ElementArray)
		{
			this.process(field, annotation);
		}
		if (annotation is org.simpleframework.xml.ElementMap)
		{
			this.process(field, annotation);
		}
		if (annotation is org.simpleframework.xml.Element)
		{
			this.process(field, annotation);
		}
		if (annotation is org.simpleframework.xml.Version)
		{
			this.process(field, annotation);
		}
		if (annotation is org.simpleframework.xml.Text)
		{
			this.process(field, annotation);
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] {105, 107, 135, 110})]
        public void process(java.lang.reflect.Field field, java.lang.annotation.Annotation annotation)
	{
		// Making the field accessible lets private and protected fields be read and set
		// reflectively through the contact.
		if (!field.isAccessible())
		{
			field.setAccessible(true);
		}
		this.add(new org.simpleframework.xml.core.FieldContact(field, annotation));
	}

}
}
