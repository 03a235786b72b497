/*
 * Typed key-value settings store, where each setter takes the value before the key. Getters for
 * value types return nullable types, and HasKey tests whether a key is present. ActivityTracker
 * calls Synchronize after each SetString.
 */
using System;
namespace Renmevik.Common
{
	public interface ISettingsPersister
	{
        void SetBool (bool value, string key);
        Nullable<bool> GetBool(string key);

        void SetInt (int value, string key);
        Nullable<int> GetInt(string key);

		void SetFloat(float value, string key);
		Nullable<float> GetFloat(string key);
		
		void SetDouble(double value, string key);		
        Nullable<double> GetDouble(string key);
        
        void SetString(string value, string key);
        string GetString(string key);

        bool HasKey(string key);
        void Synchronize();
	}
}
