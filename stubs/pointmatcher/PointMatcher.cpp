// Stand-in for libpointmatcher's core (no registry serves libpointmatcher): clouds with ASCII PLY
// loading and legacy VTK saving, rigid transformations, and a point-to-point ICP chain with
// nearest-neighbour matching, trimmed-distance outlier rejection, Eigen's umeyama as minimiser,
// an iteration counter and a differential convergence check, set from YAML through yaml-cpp.

#include "pointmatcher/PointMatcher.h"

#include <Eigen/Geometry>
#include <yaml-cpp/yaml.h>
#include <algorithm>
#include <cmath>
#include <fstream>
#include <sstream>
#include <stdexcept>

using namespace std;

static bool hasExtension(const string& fileName, const string& extension)
{
	if (fileName.size() < extension.size())
		return false;
	string end = fileName.substr(fileName.size() - extension.size());
	transform(end.begin(), end.end(), end.begin(), ::tolower);
	return end == extension;
}

template<typename T>
PointMatcher<T>::DataPoints::Label::Label(const std::string& text, const size_t span):
	text(text),
	span(span)
{
}

template<typename T>
PointMatcher<T>::DataPoints::DataPoints()
{
}

template<typename T>
PointMatcher<T>::DataPoints::DataPoints(const Matrix& features, const Labels& featureLabels):
	features(features),
	featureLabels(featureLabels)
{
}

template<typename T>
unsigned PointMatcher<T>::DataPoints::getNbPoints() const
{
	return features.cols();
}

template<typename T>
void PointMatcher<T>::DataPoints::addFeature(const std::string& name, const Matrix& newFeature)
{
	if (features.rows() > 0 && newFeature.cols() != features.cols())
		throw runtime_error("Cannot add feature " + name + ": it has " + to_string(newFeature.cols()) + " points, the cloud has " + to_string(features.cols()));
	const Eigen::Index oldRows = features.rows();
	features.conservativeResize(oldRows + newFeature.rows(), newFeature.cols());
	features.bottomRows(newFeature.rows()) = newFeature;
	featureLabels.push_back(Label(name, newFeature.rows()));
}

template<typename T>
typename PointMatcher<T>::Matrix PointMatcher<T>::DataPoints::getFeatureCopyByName(const std::string& name) const
{
	Eigen::Index row = 0;
	for (const Label& label: featureLabels)
	{
		if (label.text == name)
			return features.middleRows(row, label.span);
		row += label.span;
	}
	throw runtime_error("No feature named " + name);
}

template<typename T>
void PointMatcher<T>::DataPoints::save(const std::string& fileName) const
{
	if (!hasExtension(fileName, ".vtk"))
		throw runtime_error("Cannot save " + fileName + ": only .vtk is supported");
	ofstream ofs(fileName.c_str());
	if (!ofs.good())
		throw runtime_error("Cannot open file " + fileName);
	const Eigen::Index dim = max<Eigen::Index>(features.rows() - 1, 0);
	const Eigen::Index n = features.cols();
	ofs << "# vtk DataFile Version 3.0\nFile created by libpointmatcher (stand-in)\nASCII\nDATASET POLYDATA\n";
	ofs << "POINTS " << n << " float\n";
	for (Eigen::Index i = 0; i < n; ++i)
		for (Eigen::Index d = 0; d < 3; ++d)
			ofs << (d < dim ? features(d, i) : T(0)) << (d < 2 ? " " : "\n");
	ofs << "VERTICES " << n << " " << n * 2 << "\n";
	for (Eigen::Index i = 0; i < n; ++i)
		ofs << "1 " << i << "\n";
}

template<typename T>
typename PointMatcher<T>::DataPoints PointMatcher<T>::DataPoints::load(const std::string& fileName)
{
	if (!hasExtension(fileName, ".ply"))
		throw runtime_error("Cannot load " + fileName + ": only .ply is supported");
	ifstream ifs(fileName.c_str());
	if (!ifs.good())
		throw runtime_error("Cannot open file " + fileName);

	// Header: the elements in file order, each with its count and property names.
	struct Element { string name; size_t count; vector<string> properties; };
	vector<Element> elements;
	string line, word;
	getline(ifs, line);
	if (line.compare(0, 3, "ply") != 0)
		throw runtime_error(fileName + " is not a PLY file");
	while (getline(ifs, line) && line.compare(0, 10, "end_header") != 0)
	{
		istringstream iss(line);
		iss >> word;
		if (word == "format")
		{
			iss >> word;
			if (word != "ascii")
				throw runtime_error(fileName + ": only ASCII PLY is supported");
		}
		else if (word == "element")
		{
			Element element;
			if (!(iss >> element.name >> element.count))
				throw runtime_error(fileName + ": bad element line: " + line);
			elements.push_back(element);
		}
		else if (word == "property")
		{
			if (elements.empty())
				throw runtime_error(fileName + ": property before any element");
			string type, name;
			iss >> type;
			if (type == "list")
				iss >> type >> type;
			iss >> name;
			elements.back().properties.push_back(name);
		}
	}
	if (!ifs.good())
		throw runtime_error(fileName + ": header has no end_header");

	for (const Element& element: elements)
	{
		const vector<string>& p(element.properties);
		if (element.name != "vertex")
		{
			for (size_t i = 0; i < element.count; ++i)
				getline(ifs, line);
			continue;
		}
		const long xi = find(p.begin(), p.end(), "x") - p.begin();
		const long yi = find(p.begin(), p.end(), "y") - p.begin();
		const long zi = find(p.begin(), p.end(), "z") - p.begin();
		if (xi == long(p.size()) || yi == long(p.size()) || zi == long(p.size()))
			throw runtime_error(fileName + ": vertex has no x, y and z");
		Matrix features(Matrix::Ones(4, element.count));
		vector<T> values(p.size());
		for (size_t i = 0; i < element.count; ++i)
		{
			for (size_t j = 0; j < p.size(); ++j)
				if (!(ifs >> values[j]))
					throw runtime_error(fileName + ": vertex " + to_string(i) + " is incomplete");
			features(0, i) = values[xi];
			features(1, i) = values[yi];
			features(2, i) = values[zi];
		}
		Labels labels = { Label("x", 1), Label("y", 1), Label("z", 1), Label("pad", 1) };
		return DataPoints(features, labels);
	}
	throw runtime_error(fileName + ": no vertex element");
}

template<typename T>
void PointMatcher<T>::Transformations::apply(DataPoints& cloud, const TransformationParameters& parameters) const
{
	if (parameters.rows() != cloud.features.rows() || parameters.cols() != cloud.features.rows())
		throw runtime_error("Transformation of size " + to_string(parameters.rows()) + " does not fit a cloud of dimension " + to_string(cloud.features.rows()));
	cloud.features = parameters * cloud.features;
}

template<typename T>
PointMatcher<T>::ICPChainBase::ICPChainBase()
{
	setDefault();
}

template<typename T>
PointMatcher<T>::ICPChainBase::~ICPChainBase()
{
}

template<typename T>
void PointMatcher<T>::ICPChainBase::setDefault()
{
	outlierRatio = 0.85;
	maxIterationCount = 40;
	minDiffRotErr = 0.001;
	minDiffTransErr = 0.001;
}

template<typename T>
void PointMatcher<T>::ICPChainBase::loadFromYaml(std::istream& in)
{
	const YAML::Node doc = YAML::Load(in);
	if (!doc.IsMap())
		throw runtime_error("ICP settings are not a YAML map");
	setDefault();
	for (const YAML::Node& module: doc["outlierFilters"])
		if (module.IsMap() && module["TrimmedDistOutlierFilter"])
			outlierRatio = module["TrimmedDistOutlierFilter"]["ratio"].as<T>(outlierRatio);
	for (const YAML::Node& module: doc["transformationCheckers"])
	{
		if (!module.IsMap())
			continue;
		if (module["CounterTransformationChecker"])
			maxIterationCount = module["CounterTransformationChecker"]["maxIterationCount"].as<unsigned>(maxIterationCount);
		const YAML::Node differential = module["DifferentialTransformationChecker"];
		if (differential)
		{
			minDiffRotErr = differential["minDiffRotErr"].as<T>(minDiffRotErr);
			minDiffTransErr = differential["minDiffTransErr"].as<T>(minDiffTransErr);
		}
	}
	if (outlierRatio <= 0 || outlierRatio > 1)
		throw runtime_error("TrimmedDistOutlierFilter ratio must be in (0, 1]");
}

template<typename T>
typename PointMatcher<T>::TransformationParameters PointMatcher<T>::ICP::operator()(const DataPoints& readingIn, const DataPoints& referenceIn)
{
	const Eigen::Index size = referenceIn.features.rows();
	return (*this)(readingIn, referenceIn, Matrix::Identity(size, size));
}

template<typename T>
typename PointMatcher<T>::TransformationParameters PointMatcher<T>::ICP::operator()(const DataPoints& readingIn, const DataPoints& referenceIn, const TransformationParameters& initialTransformationParameters)
{
	const Eigen::Index dim = referenceIn.features.rows() - 1;
	if (dim < 2 || readingIn.features.rows() != dim + 1)
		throw runtime_error("Reading and reference must have the same homogeneous dimension");
	if (initialTransformationParameters.rows() != dim + 1 || initialTransformationParameters.cols() != dim + 1)
		throw runtime_error("Initial transformation does not fit the clouds' dimension");
	if (readingIn.getNbPoints() == 0 || referenceIn.getNbPoints() == 0)
		throw runtime_error("No point to minimize: reading or reference is empty");

	const Matrix reference = referenceIn.features.topRows(dim);
	const Eigen::Index n = readingIn.features.cols();
	const Eigen::Index kept = max<Eigen::Index>(1, Eigen::Index(this->outlierRatio * n));
	TransformationParameters parameters = initialTransformationParameters;
	vector<pair<T, Eigen::Index> > matches(n);
	Matrix reading(dim, kept), matched(dim, kept);
	for (unsigned iteration = 0; iteration < this->maxIterationCount; ++iteration)
	{
		// Nearest neighbour by a plain scan of the reference.
		const Matrix moved = (parameters * readingIn.features).topRows(dim);
		vector<Eigen::Index> nearest(n);
		for (Eigen::Index i = 0; i < n; ++i)
		{
			Eigen::Index index;
			const T distance = (reference.colwise() - moved.col(i)).colwise().squaredNorm().minCoeff(&index);
			matches[i] = make_pair(distance, i);
			nearest[i] = index;
		}
		// Trimmed distances: only the closest share of the matches is minimised.
		nth_element(matches.begin(), matches.begin() + (kept - 1), matches.end());
		for (Eigen::Index k = 0; k < kept; ++k)
		{
			reading.col(k) = moved.col(matches[k].second);
			matched.col(k) = reference.col(nearest[matches[k].second]);
		}
		const Matrix step = Eigen::umeyama(reading, matched, false);
		parameters = step * parameters;

		// Differential check: stop once a step hardly turns or moves.
		const T cosine = (step.topLeftCorner(dim, dim).trace() - (dim - 2)) / 2;
		const T rotation = acos(min<T>(1, max<T>(-1, cosine)));
		const T translation = step.col(dim).head(dim).norm();
		if (rotation < this->minDiffRotErr && translation < this->minDiffTransErr)
			break;
	}
	return parameters;
}

template struct PointMatcher<float>;
