using System;
using System.ComponentModel;



namespace AlneTia.Data.Exchange.Requests
{
	/// <summary>
	/// Image.Index is 1-based and is kept in step with the list position: the image at list slot i
	/// carries Index i + 1.
	/// </summary>
	[Serializable]
    [TypeConverterAttribute(typeof(ImageCollectionConverter))]    
	public class ImageCollection : System.Collections.CollectionBase
    {
        #region Methods

        public Image Add (Image image)
		{
			// IList.Add returns the 0-based slot, so the first image added gets Index 1.
			image.Index = List.Add(image)+1;
			return image;
		}

        public Image Add()
        {
            Image result = Add(new Image());
            // Index is already set by Add(Image). Setting it to Count gives the same value while
            // the new image is last.
            result.Index = this.Count;
            return result;
        }

        public void Insert (int index, Image image)
		{
			List.Insert(index, image);
			image.Index = index+1;
            // Images from index + 1 onward moved up one slot. For example, inserting at 0 into a
            // list of two gives the shifted images Index 2 and 3.
            updateIndexProperties(index + 1);
		}

        public void Remove (Image image)
		{
			List.Remove(image);
			// The removed image's position is not known here, so the whole list is renumbered from
			// slot 0. The removed image keeps its old Index.
			updateIndexProperties(0);
		}

        /// <summary>
        /// Makes sure all Images with a higher Index than the one removed or inserted are changed accordningly
        /// </summary>
        /// <param name="startIndex">Specify the first index of the Images to be updated, must be 0 if an image was removed, <index of inserted Image> +1 if one was inserted</param>
        private void updateIndexProperties(int startIndex)
        {
            // This must run after the list has changed, because it reads positions from the
            // current list.
            for (int i = startIndex; i < this.Count; i++)
                this[i].Index = i + 1;
        }

        #endregion

		public Image this[ int index ] 
		{
			get 
			{
				return (Image) List[index];
			}
			set 
			{
				List[index] = value;
			}
		}
			
	}
}
