/*
 * Builds an ImageCollection from imported images when the converted value implements
 * IContextMatchesWithImages. Each imported image becomes an Image with a JPEG content type and its
 * remark as the description. Values that are not IContextMatches go to the base TypeConverter.
 */
namespace AlneTia.Data.Exchange.Requests
{
    using System;
    using System.ComponentModel;
    using System.Globalization;

    using AlneTia.Data.Processing.Interfaces;

    using log4net;

    internal class ImageCollectionConverter : TypeConverter
    {
        #region Overrides of TypeConverter Methods

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            switch (sourceType.FullName)
            {
                case "System.String":
                    return true;

                default:
                    return base.CanConvertFrom(context, sourceType);
            }
        }

        public override object ConvertFrom(
            ITypeDescriptorContext context, 
            CultureInfo culture, 
            object value)
        {
            IContextMatches cm;
            cm = value as IContextMatches;

            if (cm != null)
            {
                ImageCollection images = null;
                // A value that implements IContextMatches but not IContextMatchesWithImages skips
                // the switch and returns null without checking the property name.
                IContextMatchesWithImages cmwi = value as IContextMatchesWithImages;
                if (cmwi != null)
                {
                    switch (context.PropertyDescriptor.DisplayName)
                    {
                        case "Images":
                            // An empty image list also gives null, not an empty collection.
                            if (cmwi != null && cmwi.Images.Count > 0)
                            {
                                images = new ImageCollection();
                                foreach (ImportImage imp in cmwi.Images)
                                {
                                    Image image = new Image();
                                    
                                    image.Value = imp.Image;
                                    // Every image is labelled "image/jpeg", whatever its bytes
                                    // contain.
                                    image.ImageType = "image/jpeg";
                                    image.Description = imp.Remark;

                                    images.Add(image);
                                }
                            }
                            
                            break;

                        default:
                            // This is reached only for values that carry images. For such values,
                            // only the "Images" property is accepted.
                            throw new NotImplementedException(
                                String.Format(
                                    "The conversion from '{0}' to '{1}' is currently not supported.", 
                                    typeof(ImageCollection), 
                                    context.PropertyDescriptor.DisplayName));
                    }
                }
                return images;
            }

            return base.ConvertFrom(context, culture, value);
        }


        #endregion
    }
}
