// Stand-in for libpointmatcher's PointMatcher.h (no registry serves libpointmatcher).
// It keeps the library's names and shapes for the members that the libpm glue calls, and no more:
// PointMatcher<T>::DataPoints, Transformations, ICPChainBase and ICP.

#ifndef __POINTMATCHER_CORE_H
#define __POINTMATCHER_CORE_H

#include <Eigen/Core>
#include <istream>
#include <string>
#include <vector>

#define POINTMATCHER_VERSION "1.0.0-stand-in"
#define POINTMATCHER_VERSION_INT 10000
#define NABO_VERSION "1.0.0-stand-in"
#define NABO_VERSION_INT 10000
// boost::assign's default, which the real header brings in through boost.
#define BOOST_ASSIGN_MAX_PARAMS 5

template<typename T>
struct PointMatcher
{
	typedef Eigen::Matrix<T, Eigen::Dynamic, Eigen::Dynamic> Matrix;
	typedef Matrix TransformationParameters;

	struct DataPoints
	{
		struct Label
		{
			std::string text;
			size_t span;
			Label(const std::string& text = "", const size_t span = 0);
		};
		typedef std::vector<Label> Labels;

		DataPoints();
		DataPoints(const Matrix& features, const Labels& featureLabels);

		unsigned getNbPoints() const;
		void addFeature(const std::string& name, const Matrix& newFeature);
		Matrix getFeatureCopyByName(const std::string& name) const;

		void save(const std::string& fileName) const;
		static DataPoints load(const std::string& fileName);

		Matrix features;
		Labels featureLabels;
	};

	struct Transformations
	{
		void apply(DataPoints& cloud, const TransformationParameters& parameters) const;
	};

	struct ICPChainBase
	{
		Transformations transformations;

		ICPChainBase();
		virtual ~ICPChainBase();
		virtual void setDefault();
		void loadFromYaml(std::istream& in);

	protected:
		T outlierRatio;
		unsigned maxIterationCount;
		T minDiffRotErr;
		T minDiffTransErr;
	};

	struct ICP : ICPChainBase
	{
		TransformationParameters operator()(const DataPoints& readingIn, const DataPoints& referenceIn);
		TransformationParameters operator()(const DataPoints& readingIn, const DataPoints& referenceIn, const TransformationParameters& initialTransformationParameters);
	};
};

#endif // __POINTMATCHER_CORE_H
